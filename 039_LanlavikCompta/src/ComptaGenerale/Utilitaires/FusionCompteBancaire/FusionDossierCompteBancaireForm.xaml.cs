/*
 * Shows the bank account merge dialog and returns the merged account id. When a parameter is being
 * prepared, a FusionDossierCompteBancaireUI parameter becomes the module's entity. Once the
 * parameter is applied, the module starts listening to selection changes. ShowModal runs the merge
 * only after the dialog returns OK.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire {
	/// <summary>
	/// Logique d'interaction pour FusionDossierCompteBancaireForm.xaml
	/// </summary>
	public partial class FusionDossierCompteBancaireForm : UIForm {
		private void InitializeModule() {
			InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<FusionDossierCompteBancaireModule>();
		}

		public FusionDossierCompteBancaireModule Module {
			get { return (FusionDossierCompteBancaireModule)InternalModule; }
		}

		public FusionDossierCompteBancaireForm() {
			InitializeComponent();
			InitializeModule();
			this.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(FusionDossierCompteBancaireForm_PrepareParamChanged);
			this.ParamChanged += new EventHandler<ParamChangeEventArgs>(FusionDossierCompteBancaireForm_ParamChanged);
		}

		private void FusionDossierCompteBancaireForm_ParamChanged(object sender, ParamChangeEventArgs e) {
			Module.ActiverNotificationSelectionCompteBancaire();
		}


		private void FusionDossierCompteBancaireForm_PrepareParamChanged(object sender, ParamChangeEventArgs e) {
			FusionDossierCompteBancaireUI uiEntite = e.Param as FusionDossierCompteBancaireUI;
			if (uiEntite != null) {
				Module.InitialiserContexte(uiEntite);
			}
		}

		/// <summary>
		/// ShowDialog appelé de l'extérieur de la Form
		/// </summary>
		/// <param name="fusionDossierCompteBancaireUI"></param>
		/// <returns></returns>
		public Guid? ShowModal(FusionDossierCompteBancaireUI fusionDossierCompteBancaireUI) {
			Guid? compteBancaireId = null;
			// A cancelled dialog returns null. After OK, the module returns Guid.Empty when no
			// merge took place, so callers see Guid.Empty rather than null.
			if (ShowDialog(fusionDossierCompteBancaireUI) == DialogResult.OK) {
			compteBancaireId = Module.FusionnerComptesBancaires();
			}
			return compteBancaireId;
		}
	}
}
