/*
 * Modal dialog for picking a multi-account visa action. It creates its ViserCptMultiModule when
 * constructed and reads the chosen action from it after ShowDialog returns.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public partial class ViserCptMultiForm : UIForm
	{
		#region Constructeur

		public ViserCptMultiForm()
		{
			InitializeComponent();
			// The module must exist before the dialog is shown, because OuvrirModale reads Module
			// after ShowDialog.
			InitializeModule();
		}

		#endregion

		#region Fonctions Public

		public DialogResult OuvrirModale(out TypeActionVisaCptMulti typeAction)
		{
			DialogResult resultat = ShowDialog();
			if (resultat == DialogResult.OK)
			{
				typeAction = Module.TypeActionARealiser;
				return resultat;
			}
			else
			{
				// Any result other than OK reports Actif, so callers must check the returned
				// DialogResult before using typeAction.
				typeAction = TypeActionVisaCptMulti.Actif;
				return resultat;
			}
		}

		#endregion

		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<ViserCptMultiModule>();
		}

		public ViserCptMultiModule Module
		{
			get
			{
				return (ViserCptMultiModule)InternalModule;
			}
			set
			{
				InternalModule = value;
			}
		}
	}
}
