using System;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
	#region AnnulationReglementsForm

	/// <summary>
	/// Form d'annulation des réglements tiers
	/// </summary>
	public partial class AnnulationReglementsForm : ContexteFormBase
	{
		#region Méthodes privée

		/// <summary>
		/// Permet d'initialiser le module
		/// </summary>
		private void InitializeModule()
		{
			// Instance module
			InternalModule = UIModuleFactory.CreateModule<AnnulationReglementsModule>();
		}
		#endregion Méthodes privées

		#region Propriétés publiques

		/// <summary>
		/// Obtient le module associé
		/// </summary>
		public AnnulationReglementsModule Module
		{
			get
			{
				return (AnnulationReglementsModule)InternalModule;
			}
		}
		#endregion Propriétés publiques

		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public AnnulationReglementsForm()
		{
			// Initialize forms components
			InitializeComponent();

			// Module initialization
			InitializeModule();

			// Evenements
			this.Closed += new EventHandler(AnnulationReglementsForm_Closed);
		}

		#endregion Constructeurs

		#region Evenements

		private void AnnulationReglementsForm_Closed(object sender, EventArgs e)
		{
			//on effectue l'action dans la fermeture de la form pour éviter le "cropping" des messages
			if (DialogResult == Lanlavik.Windows.DialogResult.OK)
			{
				// Cancellation runs after the form closes so that its messages are not cut off. If
				// nothing was cancelled, the result becomes Cancel so the caller does not treat it
				// as a success.
				if (!Module.AnnulerReglements())
				{
					//Aucun réglement annulé
					DialogResult = Lanlavik.Windows.DialogResult.Cancel;
				}
			}
		}

		#endregion Evenements

		#region Methodes Interop

		/// <summary>
		/// The proxy opener calls this before initialisation, so that a null context is accepted
		/// during UI tests.
		/// </summary>
		[UIFormProxyOpenerInitializeMethod]
		public BusinessResult UIFormProxyOpenerTest()
		{
			BusinessResult result = new BusinessResult();
			Module.TestUiFormProxy = true;

			return result;
		}
		#endregion Methodes Interop
	}
#endregion AnnulationReglementsForm
}
