/*
 * Runs the post-change wizard for either publication or recovery. InitialiserContexte builds the
 * edited entity from the mode carried by the context, then registers the pages for that mode. It
 * also wires the finish action and moves to the first page. Branching pages pick their next step
 * by reading the pending values through UpdatingEntity. On finish, the matching operation runs
 * behind a wait dialog, and the form closes only when CheckBusinessResult accepts the merged
 * result. WizardPageManager wraps the same WizardManager whose cancel event the form listens to.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste {
	public class AssistantChangementPosteModule
		: UIItemModule<
			ContexteChangementPosteUI,
			AssistantChangementPoste.ContexteChangementPosteUIView
		>,
		IContexteInitialiseur<ContexteAssistantChangementPoste> {

		public AssistantChangementPosteModule() : base() {
			WizardManager = new WizardManager();
			WizardPageManager = new WizardPageManager(WizardManager);
		}
		public WizardManager WizardManager { get; }
		public WizardPageManager WizardPageManager { get; }

		public override void OnInitialized() {
			base.OnInitialized();
		}

		#region Initialisation
		/// <summary>
		/// The entity must exist first, because page creation hands
		/// CurrentItem.ContexteRecuperation to the key entry page.
		/// </summary>
		public void InitialiserContexte(ContexteAssistantChangementPoste contexte) {
			InitialiserEntitePrincipale(contexte);
			InitialiserPageManager(contexte);
		}

		private void InitialiserEntitePrincipale(ContexteAssistantChangementPoste contexte) {
			// A null context or parameter yields the default mode. Only the Recuperation mode
			// starts with manual key entry; Publication, null or any other mode starts with
			// RecuperationViaClefChangementPoste.
			ContexteChangementPosteUI contexteChangementPosteUi = new ContexteChangementPosteUI() {
				ModeChangementPoste = contexte?.Parametre?.ModeChangementPoste ?? default,
				ContexteRecuperation = new ContexteRecuperationChangementPoste() {
					ClefRecuperation = string.Empty,
					ModeNouveauPoste =
						contexte?.Parametre?.ModeChangementPoste is ModeChangementPoste.Recuperation
							? ModeNouveauPoste.SaisieManuelleClefTransfert
							: ModeNouveauPoste.RecuperationViaClefChangementPoste
				}
			};

			CurrentEntity = contexteChangementPosteUi;

			// Both the item and its nested recovery context enter edit mode, because later steps
			// read their pending values through UpdatingEntity.
			CurrentItem.BeginEdit();
			CurrentItem.ContexteRecuperation.BeginEdit();
		}

		private void InitialiserPageManager(ContexteAssistantChangementPoste contexte) {
			// A null context, a null parameter or any unlisted mode falls to the default branch
			// and builds every page, including the mode choice page.
			switch (contexte?.Parametre?.ModeChangementPoste) {
				case ModeChangementPoste.Publication:
					CreerPagePourPulication();
					break;
				case ModeChangementPoste.Recuperation:
					CreerPagePourRecuperation();
					break;
				default:
					CreerToutesLesPages();
					break;
			}
			// Finish is tied to FinaliserAssistant before navigation begins, whatever branch built
			// the pages.
			WizardPageManager.DefinirActionSurTerminer(() => FinaliserAssistant());
			WizardPageManager.AtteindrePremierePage();
		}
		#endregion

		#region Création des pages dynamiques
		/// <summary>
		/// The third argument resolves the next step. Pages given null there have no branching. For
		/// example, choosing Publication on the first page leads to PageGenererCodeTempoPI, and any
		/// other mode leads to PageSaisieClefTransfert.
		/// </summary>
		private void CreerToutesLesPages() {
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageChoixModeChangementPoste, null, () => ObtenirStepDepuisChoixModeChangementPoste());
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageGenererCodeTempoPI, null, null);
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageSaisieClefTransfert, CurrentItem.ContexteRecuperation, null);
		}

		/// <summary>
		/// Recovery flow. The first page branches to manual key entry or straight to the end page,
		/// depending on ModeNouveauPoste.
		/// </summary>
		private void CreerPagePourRecuperation() {
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageChoixModeNouveauPoste, null, () => ObtenirStepDepuisChoixModeNouveauPoste());
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageFinRecuperation, null, null);
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageSaisieClefTransfert, CurrentItem.ContexteRecuperation, null);
		}

		/// <summary>
		/// Publication needs a single page; the key is shown in a message after finishing.
		/// </summary>
		private void CreerPagePourPulication() {
			WizardPageManager.CreerPage(AssistantChangementPostePages.PageGenererCodeTempoPI, null, null);
		}
		#endregion

		#region Résolution des étapes suivantes
		private WizardStepId ObtenirStepDepuisChoixModeNouveauPoste() {
			// For example, SaisieManuelleClefTransfert goes to PageSaisieClefTransfert; any other
			// value goes to PageFinRecuperation.
			return CurrentItem.UpdatingEntity.ContexteRecuperation.ModeNouveauPoste is ModeNouveauPoste.SaisieManuelleClefTransfert
					? AssistantChangementPostePages.PageSaisieClefTransfert
					: AssistantChangementPostePages.PageFinRecuperation;
		}

		private WizardStepId ObtenirStepDepuisChoixModeChangementPoste() {
			return CurrentItem.UpdatingEntity.ModeChangementPoste is ModeChangementPoste.Publication
					? AssistantChangementPostePages.PageGenererCodeTempoPI
					: AssistantChangementPostePages.PageSaisieClefTransfert;
		}
		#endregion

		#region Finalisation
		/// <summary>
		/// The operation is chosen from the pending mode: Publication publishes, and every other
		/// value recovers. Exceptions become a displayed business error rather than escaping. The
		/// wait dialog stops in finally on every path.
		/// </summary>
		private void FinaliserAssistant() {
			BusinessResult resultatTraitement = new BusinessResult();

			string messageAttente = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPosteForm.TraitementEnCours");
			Wait wait = new Wait();
			wait.Start(WaitDialogMode.Animate, WaitOptions.None, 1, messageAttente, messageAttente);

			try {
				resultatTraitement.Merge(
					CurrentItem.UpdatingEntity.ModeChangementPoste is ModeChangementPoste.Publication
						? FinaliserPublicationChangementPoste()
						: FinaliserRecuperationChangementPoste());

				if (CheckBusinessResult(resultatTraitement)) {
					WizardPageManager.ExecuterActionFermetureForm();
				}
			} catch (Exception ex) {
				GererErreurInattendue(ex);
			} finally {
				wait.Stop();
			}
		}

		/// <summary>
		/// Publishes for the current domain. The result is merged so its errors reach the caller.
		/// The transfer key is displayed only when the merged result succeeds.
		/// </summary>
		private static BusinessResult FinaliserPublicationChangementPoste() {
			BusinessResult resultatFinalisationPublication = new BusinessResult();

			BusinessResult<ResultatChangementPoste> resultat =
				new PilotePublicationChangementPoste(
						new GestionnaireChangementPostePIClient()
					)
					.Publier(EntreeComptaUIContext.DefaultContext.IdDomaine);

			resultatFinalisationPublication.Merge(resultat);

			if (resultatFinalisationPublication.IsSuccess) {
				AfficherClefRecuperation(resultat.Value.ClefTransfert);
			}

			return resultatFinalisationPublication;
		}

		private static void AfficherClefRecuperation(string clefRecuperation) {
			Lanlavik.Windows.DialogBox.ShowMessage(
				ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPosteForm.MessageClefRecuperation", clefRecuperation)
			);
		}

		/// <summary>
		/// The non-empty key check applies only in manual entry mode; in the other mode it is
		/// skipped. Recovery is called only when that check left no error. Its result is then
		/// merged into the same BusinessResult.
		/// </summary>
		private BusinessResult FinaliserRecuperationChangementPoste() {
			BusinessResult resultatFinalisationSaisieTransfert = new BusinessResult();

			//Vérification en cas de saisie
			if (CurrentItem.ContexteRecuperation.ModeNouveauPoste is ModeNouveauPoste.SaisieManuelleClefTransfert) {
				resultatFinalisationSaisieTransfert
					.Merge(ControlerClefTransfert(CurrentItem.ContexteRecuperation.ClefRecuperation));
			}

			if (resultatFinalisationSaisieTransfert.IsSuccess) {
				PiloteRecuperationChangementPoste pilote =
					new PiloteRecuperationChangementPoste(
						new GestionnaireChangementPostePIClient());

				resultatFinalisationSaisieTransfert.Merge(
					pilote.Recuperer(
						EntreeComptaUIContext.DefaultContext.IdDomaine,
						CurrentItem.ContexteRecuperation.UpdatingEntity)
				);
			}

			return resultatFinalisationSaisieTransfert;
		}

		/// <summary>
		/// A null or empty key adds one error attached to the ClefRecuperation property, using the
		/// resource key as the message. Otherwise the result stays empty.
		/// </summary>
		private BusinessResult ControlerClefTransfert(string clefTransfert) {
			BusinessResult resultat = new BusinessResult();
			if (string.IsNullOrEmpty(clefTransfert)) {
				resultat.AddError(
					() => CurrentItem.ContexteRecuperation.ClefRecuperation, // Typage selon l'expression de la méthode : Func<T> 
					COBusinessErrorKinds.ErreurInattendue,
					"ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPosteForm.ClefTransfertNonRenseigne"
				);
			}
			return resultat;
		}

		/// <summary>
		/// The exception message is wrapped in a BusinessResult so it is shown through the same
		/// CheckBusinessResult path as business errors.
		/// </summary>
		private void GererErreurInattendue(Exception ex) {
			BusinessResult resultat = new BusinessResult();
			resultat.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
			CheckBusinessResult(resultat);
		}
		#endregion
	}

	/// <summary>
	/// Step identifiers shared by page creation and the next-step resolvers, so both must use these
	/// same instances.
	/// </summary>
	public static class AssistantChangementPostePages {
		public static WizardStepId PageChoixModeChangementPoste { get; } = new WizardStepId("PageChoixModeChangementPoste");
		public static WizardStepId PageGenererCodeTempoPI { get; } = new WizardStepId("PageGenererCodeTempoPI");
		public static WizardStepId PageSaisieClefTransfert { get; } = new WizardStepId("PageSaisieClefTransfert");
		public static WizardStepId PageChoixModeNouveauPoste { get; } = new WizardStepId("PageChoixModeNouveauPoste");
		public static WizardStepId PageFinRecuperation { get; } = new WizardStepId("PageFinRecuperation");
	}
}
