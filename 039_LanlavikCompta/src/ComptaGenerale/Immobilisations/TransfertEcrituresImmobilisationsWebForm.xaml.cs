/*
 * Code-behind for the immobilisations web-transfer form: the constructor builds the XAML
 * components, creates the form's module through the module factory, and hooks the Closing event.
 * On every close, the module is asked to show its mail-sending message.
 */
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
	/// <summary>
	/// Interaction logic for TransfertEcrituresImmobilisationsWebForm.xaml
	/// </summary>
	public partial class TransfertEcrituresImmobilisationsWebForm : Lanlavik.Progiciel.Windows.UIForm
	{
		#region Constructeur
		/// <summary>
		/// Constructeur du formulaire TransfertEcrituresImmobilisationsWebForm.xaml.
		/// </summary>
		public TransfertEcrituresImmobilisationsWebForm()
		{
			InitializeComponent();
			// Runs in the constructor, so Module is already set before any Closing event can reach
			// the handler.
			InitializeModule();
			Closing += new System.ComponentModel.CancelEventHandler(TransfertEcrituresImmobilisationsWebForm_Closing);
		}
		#endregion

		#region Méthodes privées
		/// <summary>
		/// Méthode InitializeModule
		/// </summary>
		private void InitializeModule()
		{
			InternalModule = Windows.Data.UIModuleFactory.CreateModule<TransfertEcrituresImmobilisationsWebModule>();
		}
		#endregion

		#region Gestion de la fermeture
		private void TransfertEcrituresImmobilisationsWebForm_Closing(object sender, CancelEventArgs e)
		{
			// e.Cancel is never set, so this message never blocks the form from closing.
			Module.AfficherMessageEnvoiMail();
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Module lié à ce formulaire
		/// </summary>
		public new TransfertEcrituresImmobilisationsWebModule Module
		{
			// The cast succeeds because InitializeModule stores a module of this exact type.
			get { return (TransfertEcrituresImmobilisationsWebModule)InternalModule; }
		}
		#endregion
	}
}
