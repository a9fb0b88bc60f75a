/*
 * Backs the bank account merge dialog. The Ok command is gated by a confirmation. The merge
 * request is built from the first destination account and every selected source account. The edit
 * state follows the selection: it opens when something is selected and is cancelled when the
 * selection is emptied.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire {
	public class FusionDossierCompteBancaireModule : UIItemModule<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView> {
		public FusionDossierCompteBancaireModule() {
			Manager.PreviewCommandExecuted += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);
		}

		/// <summary>
		/// A Cancel answer sets CanExecute to false, so the dialog does not close with OK and no
		/// merge runs; any other answer lets Ok proceed.
		/// </summary>
		private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e) {
			if (e.Command.Equals(UICommands.Ok)) {
				if (DialogBox.Confirm("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionDossierCompteBancaireForm.ConfirmationFusion") == System.Windows.MessageBoxResult.Cancel) {
					e.CanExecute = false;
				}
			}
		}

		/// <summary>
		/// Returns Guid.Empty when no request can be built, when CheckBusinessResult rejects the
		/// result, or when the returned id is null or empty. The wait status is cleared in finally.
		/// </summary>
		internal Guid FusionnerComptesBancaires() {
			Guid valeurRetour = Guid.Empty;
			FusionDossierCompteBancaire entiteFusion = ConstruireEntiteFusion();
			if (entiteFusion != null) {
				Wait.EnableWaitStatus();
				try {
					BusinessResult<Guid> resultat = new FusionneurDossierCompteBancaire(entiteFusion).Executer();
					if (CheckBusinessResult(resultat)) {
						if (!GuidHelper.IsNullOrEmpty(resultat.Value)) {
							valeurRetour = resultat.Value;
						}
					}
				} finally {
					Wait.DisableWaitStatus();
				}
			}
			return valeurRetour;
		}

		/// <summary>
		/// All four checks must pass, otherwise null is returned. Only the first destination
		/// account is used. For example, one destination and two selected sources give a request
		/// with two ids to merge.
		/// </summary>
		private FusionDossierCompteBancaire ConstruireEntiteFusion() {
			FusionDossierCompteBancaire entiteFusion;
			if (CurrentItem != null
							&& !EnumerableHelper.IsNullOrEmpty(CurrentItem.CompteBancaireDestination)
							&& !EnumerableHelper.IsNullOrEmpty(CurrentItem.ComptesBancairesAFusionner)
							&& !EnumerableHelper.IsNullOrEmpty(CurrentItem.ComptesBancairesAFusionner.SelectedItems)) {

				entiteFusion =
					new FusionDossierCompteBancaire() {
						DossierId = CurrentItem.CompteBancaireDestination.First().DossierId,
						EntrepriseId = CurrentItem.CompteBancaireDestination.First().EntrepriseId,
						CodeDossier = CurrentItem.CompteBancaireDestination.First().CodeDossier,
						CompteBancaireIdDestination = CurrentItem.CompteBancaireDestination.First().CompteBancaireId,
						ComptesBancairesIdsAFusionner = new System.Collections.Generic.List<Guid>()
					};

				foreach (DossierCompteBancaireUIView item in CurrentItem.ComptesBancairesAFusionner.SelectedItems) {
					entiteFusion.ComptesBancairesIdsAFusionner.Add(item.CompteBancaireId);
				}
			} else {
				entiteFusion = null;
			}

			return entiteFusion;
		}

		internal void InitialiserContexte(FusionDossierCompteBancaireUI parametre) {
			if (parametre != null) {
				CurrentEntity = parametre;
			}
		}

		internal void ActiverNotificationSelectionCompteBancaire() {
			CurrentItem.ComptesBancairesAFusionner.SelectionChanged += new NotifyCollectionChangedEventHandler(ComptesBancairesAFusionner_SelectionChanged);
		}

		/// <summary>
		/// Selecting at least one account opens an edit if none is open. An empty selection cancels
		/// both the item edit and the module edit.
		/// </summary>
		private void ComptesBancairesAFusionner_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if (CurrentItem != null &&
					CurrentItem.ComptesBancairesAFusionner != null) {
				if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.ComptesBancairesAFusionner.SelectedItems)) {
					if (!CurrentItem.IsEditing) {
						CurrentItem.BeginEdit();
					}
				} else {
					if (CurrentItem.IsEditing) {
						CurrentItem.CancelEdit();
						CancelEdit();
					}
				}
			}
		}
	}
}
