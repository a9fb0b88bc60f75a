/*
 * Drives a multi-step wizard that sends an accounting exchange. Next and Previous events route
 * between steps, and each forward move validates the edited entity through
 * EnvoiEchangePrestUIRules before calling GotoStep and updating the help bookmark SignetEchange.
 * Checkbox handlers on the complementary modules and exercise criteria open multi-selection
 * lookups or clear earlier selections. RightType properties, refreshed through DependOn
 * attributes, decide which fields are editable. Most edits take CurrentItem.UpdatingEntity (or a
 * child's), let a rule method change it, then push it back with SetValues. Before extraction to
 * the Ged destinataire, the recipient's exchange version is checked and unsupported options are
 * confirmed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary> Vue de l'assistant d'envoi des échanges </summary>
	public class AssistantEnvoiPrestEchangePrestModule : AssistantEnvoiEchangePrestModuleBase
	{
		#region champs

		/// <summary>
		/// Multi-selection lookup for TVA declarations, created in OnInitialized. Each time the
		/// lookup initializes, its SelectedKeys are seeded from
		/// ModulesComplementaires.ListeDeclarationTVA. They are cleared when the TVA box is
		/// unchecked or when RAZListeDeclarationTVA runs, so a later opening does not show stale
		/// choices.
		/// </summary>
		private LookupHelper _lookupHelperDeclarationTVA;
		/// <summary>
		/// Multi-selection lookup for situations. On each initialize it is seeded from
		/// ModulesComplementaires.Situations, and its result replaces that list when the dialog
		/// returns OK.
		/// </summary>
		private LookupHelper _lookupHelperSituations;
		/// <summary>
		/// Multi-selection lookup for dossiers étalons. OuvrirLookupDossierEtalon copies its keys
		/// into ModulesComplementaires.ListeDossierEtalonId.
		/// </summary>
		private LookupHelper _lookupHelperDossierEtalon;

		/// <summary>
		/// Ids of the three steps this class handles itself. They are compared with
		/// WizardManager.CurrentStep.Id in both wizard handlers. The other ids used here
		/// (PageChoixDestinataire, PageEtapeParametrageAutresLogiciels, PageCommentaires) come from
		/// the base class.
		/// </summary>
		public static readonly WizardStepId PageChoixTypeDestination = new WizardStepId("PageChoixTypeDestination");
		public static readonly WizardStepId PageSelectionInformations = new WizardStepId("PageSelectionInformations");
		public static readonly WizardStepId PageModulesComplementaires = new WizardStepId("PageModulesComplementaires");

		public bool? EtatModificationEnCoursDtDebDtFin { get; set; } 

		#endregion
		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public AssistantEnvoiPrestEchangePrestModule()
		{
			// The Next handler picks the following step itself with GotoStep, based on the current
			// step and on validation. The visible page order is therefore decided in
			// WizardManager_NextExecuted.
			this.WizardManager.NextExecuted   += WizardManager_NextExecuted;
			// Going back only refreshes the help bookmark; no entity values are reset.
			this.WizardManager.AfterPrevious += WizardManager_AfterPrevious;
			// The handler is attached to the static EchangesPrestUIView instance, so defaults for
			// a new EchangesPrestUI are filled using this module's destinataire and context.
			EchangesPrestUIView.EchangesPrestUIViewInstance.SetDefaultValues += EchangePrestUIViewInstance_SetDefaultValues;

			// l'évènement Changing sur l'EstParametrageAnalytiqueCochePropertyDescriptor permet de gérer l'envoi automatique des écritures analytiques
			ModulesComplementairesEchangesPrestUIView.EstParametrageAnalytiqueCocheProperty.Changing += EstParametrageAnalytiqueCocheProperty_Changing;
			// Changed handlers run once the new value is in place. Unlike the Changing handler
			// above, they cannot refuse the change; they react to it by opening a lookup or
			// clearing a list.
			ModulesComplementairesEchangesPrestUIView.EstStocksCocheProperty.Changed                 += EstStocksCocheProperty_Changed;
			ModulesComplementairesEchangesPrestUIView.EstDeclarationsTVACocheProperty.Changed        += EstDeclarationsTVACocheProperty_Changed;
			ModulesComplementairesEchangesPrestUIView.EstSituationsCocheProperty.Changed             += EstSituationsCocheProperty_Changed;
			ModulesComplementairesEchangesPrestUIView.EstDossiersEtalonsCocheProperty.Changed        += EstDossiersEtalonsCocheProperty_Changed;

			// Setting the client closing trigger pushes its value onto several module boxes and,
			// when true, resets the selection filters; see the handler.
			CriteresExerciceEchangesPrestUIView.EstDeclenchementClotureClientCocheProperty.Changed += EstDeclenchementClotureClientCocheProperty_Changed;
    }

		#endregion

		#region Méthodes de UIEntityFormBase + OnInitialized + Méthodes WizardManager

		public override void OnInitialized()
		{
			// Base initialization runs first. Each lookup helper is then created before its
			// Initialize event is subscribed, because LookupEvents is indexed by the helper
			// instance and needs that instance to exist.
			base.OnInitialized();

			InitialiserLookupHelperDeclarationTVA();
			// Two methods share the name AssistantEnvoiEchangePrestModule_Initialize and differ
			// only in parameter type. The delegate type here selects the TVA declaration overload.
			DeclarationTVALookupModule.LookupEvents[_lookupHelperDeclarationTVA].Initialize += new EventHandler<InitializeLookupModuleEventArgs<DeclarationTVALookupModuleParams>>(AssistantEnvoiEchangePrestModule_Initialize);

			InitialiserLookupHelperSituations();
			// Same method name as above; the SituationsLookupModuleParams delegate type selects
			// the situations overload.
			SituationsLookupModule.LookupEvents[_lookupHelperSituations].Initialize += new EventHandler<InitializeLookupModuleEventArgs<SituationsLookupModuleParams>>(AssistantEnvoiEchangePrestModule_Initialize);

			InitialiserLookupHelperDossierEtalon();
			// The dossier étalon lookup uses its own handler, which only passes the current
			// dossier id.
			DossierEtalonEchangesPrestLookupModule.LookupEvents[_lookupHelperDossierEtalon].Initialize += new EventHandler<InitializeLookupModuleEventArgs<DossierEtalonEchangesPrestLookupParam>>(AssistantEnvoiEchangePrestModule_LookupDossierEtalonInitialize);

			// Adds the item the wizard edits, after all lookups are wired.
			Manager.Add();
		}

		/// <summary>
		/// Step routing: PageChoixDestinataire goes to PageChoixTypeDestination for Ged, otherwise
		/// to PageEtapeParametrageAutresLogiciels. PageChoixTypeDestination goes to
		/// PageSelectionInformations, PageSelectionInformations to PageModulesComplementaires, and
		/// PageModulesComplementaires to PageCommentaires. Every move except the first depends on a
		/// validation passing. Steps not listed here are not redirected by this handler.
		/// </summary>
		private void WizardManager_NextExecuted(object sender, EventArgs e)
		{
			WizardStep etapeCourante;
			
			etapeCourante = this.WizardManager.CurrentStep;
			// Without an item or an editable copy, the handler does nothing and no redirection
			// happens.
			if (this.CurrentItem != null && this.CurrentItem.UpdatingEntity != null)
			{
				EchangesPrestUI echangesPrest;

				// UpdatingEntity is the editable copy. The checks below read it, and changes reach
				// the view only through SetValues.
				echangesPrest = this.CurrentItem.UpdatingEntity;
        if (etapeCourante.Id == PageChoixDestinataire)
        {
          TraitementPageChoixDestinataire(echangesPrest);
        }
        else if (etapeCourante.Id == PageChoixTypeDestination)
        {
          // ControlerMAJChangementPageAssistant returns true only when the rules accept the step
          // and, for a Synchro destination, synchronisation is possible. On false the current page
          // stays displayed.
          if (ControlerMAJChangementPageAssistant(echangesPrest, this, this.WizardManager.CurrentStep) == true)
          {
            this.WizardManager.GotoStep(PageSelectionInformations);
            SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_critere");
          }
        }
        else if (etapeCourante.Id == PageSelectionInformations)
        {
          if (ControlerMAJChangementPageAssistant(echangesPrest, this, this.WizardManager.CurrentStep) == true)
          {
            // Pushes the filter criteria chosen on the selection page into the
            // CriteresSelectionFiltres view before moving on, so later checks and lookups see
            // them.
            this.CurrentItem.CriteresSelectionFiltres.SetValues(echangesPrest.CriteresSelectionFiltres, false);
            this.WizardManager.GotoStep(PageModulesComplementaires);
            SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_module");
          }
        }
        else if (etapeCourante.Id == PageModulesComplementaires)
        {
          // The last module page uses its own check, which can ask for a Yes/No confirmation
          // instead of only refusing.
          TraitementPageModulesComplementaires(etapeCourante);
        }
      }
		}

    /// <summary>
    /// Runs the same processing as a Next click on PageChoixDestinataire, without the step check.
    /// Nothing happens when there is no UpdatingEntity. CurrentItem itself must already exist.
    /// </summary>
    public void PasserDirectementEtapePageChoixTypeDestination()
    {
      if (this.CurrentItem.UpdatingEntity != null)
      {
        TraitementPageChoixDestinataire(this.CurrentItem.UpdatingEntity);
      }
    }

    private void TraitementPageChoixDestinataire(EchangesPrestUI echangesPrest)
    {
      // The rule sets the destination type from CurrentItem.Destinataire. The branch below also
      // reads the destinataire from CurrentItem, not from echangesPrest.
      EnvoiEchangePrestUIRules.InitialiserTypeDestination(echangesPrest, this.CurrentItem.Destinataire);
      // Ged turns lettrage selection off and takes the movement-lock default from the rules. Any
      // other destinataire turns lettrage on and always unchecks the lock for exercise 1.
      if (this.CurrentItem.Destinataire == TypeDestinataireEchange.Ged)
      {
        echangesPrest.CriteresSelectionFiltres.EstLettrageSelectionne = false;
        echangesPrest.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche = EnvoiEchangePrestUIRules.InitialiserVerrouillageMouvement();
      }
      else
      {
        echangesPrest.CriteresSelectionFiltres.EstLettrageSelectionne = true;
        echangesPrest.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche = false;
      }

      // SetValues must come before GotoStep so that the next page shows the adjusted lettrage and
      // lock values.
      this.CurrentItem.SetValues(echangesPrest);
      // The destinataire also decides the next page: the destination type page for Ged, the
      // other-software settings page otherwise. Each branch sets its own help bookmark.
      if (this.CurrentItem.Destinataire == TypeDestinataireEchange.Ged)
      {
        this.WizardManager.GotoStep(PageChoixTypeDestination);
        SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_destination");
      }
      else
      {
        this.WizardManager.GotoStep(PageEtapeParametrageAutresLogiciels);
        SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_autrelogiciel");
      }
    }

    /// <summary>
    /// Last check before comments. A failed business check sets resultat to No, so the wizard
    /// stays on this page; only a check that succeeds with the value false asks the user, and only a
    /// Yes answer moves on.
    /// </summary>
    private void TraitementPageModulesComplementaires(WizardStep etapeCourante)
    {
      BusinessResult<bool> controleResultat;
      // The same rule used by ControlerMAJChangementPageAssistant, here called with the step
      // passed in. Its Value carries the condition checked below.
      controleResultat = EnvoiEchangePrestUIRules.ControlerChangementPageAssistant(this.CurrentItem.UpdatingEntity, this, etapeCourante, FiltreExercice, this);
      // Starts at Yes, so a successful check whose Value is true moves on without any dialog.
      MessageBoxResult resultat = MessageBoxResult.Yes;
      if (!this.CheckBusinessResult(controleResultat))
      {
        resultat = MessageBoxResult.No;
      }
      else if (!controleResultat.Value)
      {
        // With a Yes/No warning, the user's answer decides whether the wizard moves on or stays.
        resultat = DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.AucuneEcriture"), MessageBoxButton.YesNo);
      }
      if (resultat == MessageBoxResult.Yes)
      {
        this.WizardManager.GotoStep(PageCommentaires);
        SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_comm");
      }
    }

    /// <summary>
    /// Only the bookmark changes when going back. PageEtapeParametrageAutresLogiciels and
    /// PageCommentaires have no case here, so returning to them keeps the previous bookmark.
    /// </summary>
    private void WizardManager_AfterPrevious(object sender, EventArgs e)
		{
			// Signets pour l'aide en ligne
			if (this.WizardManager.CurrentStep.Id == PageChoixDestinataire)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_destinataire");
			}
			else if (this.WizardManager.CurrentStep.Id == PageChoixTypeDestination)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_destination");
			}
			else if (this.WizardManager.CurrentStep.Id == PageSelectionInformations)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_critere");
			}
			else if (this.WizardManager.CurrentStep.Id == PageModulesComplementaires)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_module");
			}
		}

		#endregion

		#region Méthodes gestion des événements UIView => SetDefaultValues

		/// <summary>
		/// Méthode déclenchées lors du SetDefaultValues de l'objet 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EchangePrestUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView> e)
		{
			// The rule fills the new entity from the context dossier id, the current dossier's
			// default exercise, the destinataire and the licence modules. A failed result is
			// reported through the view's CheckBusinessResult, but the bookmark below is still
			// set.
			e.EntityView.CheckBusinessResult(EnvoiEchangePrestUIRules.InitialiserVPDPrestEchangePrestUI(
				e.NewEntity,
				EntreeComptaUIContext.DefaultContext.DossierId,
				base.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
				this, this.CurrentItem.Destinataire, ClientContext.Current.InstalledLicence.Modules));
			
			// The wizard opens on the destinataire page, so its help bookmark is set together with
			// the defaults.
			SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_envoi_destinataire");
		}

		#endregion

		#region Méthodes gérant l'initialisation du premier lookupHelper

		/// <summary>
		/// Evènement utilisé pour initialiser les paramètres du lookup des déclarations de TVA.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AssistantEnvoiEchangePrestModule_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.DeclarationTVALookupModuleParams> e)
		{
			// Passes the dossier and both exercise ranges (N and N-1), so the lookup can offer
			// declarations from either exercise.
			e.Params.DossierId = this.CurrentItem.DossierId;
			e.Params.DateDebutExercice1 = this.CurrentItem.CriteresExercice.DateDebutExercice1;
			e.Params.DateFinExercice1 = this.CurrentItem.CriteresExercice.DateFinExercice1;
			e.Params.DateDebutExercice2 = this.CurrentItem.CriteresExercice.DateDebutExercice2;
			e.Params.DateFinExercice2 = this.CurrentItem.CriteresExercice.DateFinExercice2;

			// On met dans le LookupHelper la liste des déclarations déjà sélectionnées
			_lookupHelperDeclarationTVA.SelectedKeys = this.CurrentItem.ModulesComplementaires.ListeDeclarationTVA as IList;
		}

		#endregion

		#region Méthodes gérant l'initialisation du deuxième lookupHelper

		/// <summary>
		/// Evènement utilisé pour initialiser les paramètres du lookup des situations.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AssistantEnvoiEchangePrestModule_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Listes.SituationsLookupModuleParams> e)
		{
			// Same parameters as for the TVA lookup. The situations list is limited to the dossier
			// and to the N and N-1 ranges.
			e.Params.DossierId = this.CurrentItem.DossierId;
			e.Params.DateDebutExercice1 = this.CurrentItem.CriteresExercice.DateDebutExercice1;
			e.Params.DateFinExercice1 = this.CurrentItem.CriteresExercice.DateFinExercice1;
			e.Params.DateDebutExercice2 = this.CurrentItem.CriteresExercice.DateDebutExercice2;
			e.Params.DateFinExercice2 = this.CurrentItem.CriteresExercice.DateFinExercice2;

			// On met dans le LookupHelper la liste des situations déjà sélectionnées
			_lookupHelperSituations.SelectedKeys = this.CurrentItem.ModulesComplementaires.Situations as IList;
		}

		#endregion

		#region Méthodes des événements déclenchés sur les propriétés

		/// <summary>
		/// Keeps the analytic box consistent with the analytic assignment filter. Unchecking while
		/// assignments are selected asks for confirmation: Yes also deselects the assignments, No
		/// cancels the uncheck. Checking while assignments are not selected asks too: Yes selects
		/// them, No still lets the box be checked. For example, with ProposedValue false and
		/// EstAffectationsAnalytiquesSelectionne true, the TransfertAnalytique warning is shown.
		/// </summary>
		private void EstParametrageAnalytiqueCocheProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (!e.ProposedValue.Value)
			{
				if (this.CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne.Value)
				{
					if (MessageBoxResult.Yes == DialogBox.Warning(
					            ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TransfertAnalytique"),
					            MessageBoxButton.YesNo))
					{
						this.CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = false;
					}
					else
					{
						// CancelValue rejects the proposed value, so the box stays checked.
						e.CancelValue = true;
					}
				}
			}
			else
			{
				if (!this.CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne.Value)
				{
					if (MessageBoxResult.Yes == DialogBox.Warning(
					            ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TransfertAnalytiqueSansEcrituresAnalytiques"),
					            MessageBoxButton.YesNo))
					{
						this.CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = true;
					}
				}
			}
		}

		/// <summary>
		/// EstApprovisionnementsCoche follows EstStocksCoche: checking stocks checks supplies,
		/// unchecking stocks unchecks them.
		/// </summary>
		private void EstStocksCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (e.CurrentValue.Value)
			{
				this.CurrentItem.ModulesComplementaires.EstApprovisionnementsCoche = true;
			}
			else
			{
				this.CurrentItem.ModulesComplementaires.EstApprovisionnementsCoche = false;
			}
		}

		/// <summary>
		/// Checking opens the TVA lookup. If that dialog is not confirmed with OK,
		/// OuvrirLookupHelperDeclarationTVA unchecks the box again, and this handler runs a second
		/// time with false.
		/// </summary>
		private void EstDeclarationsTVACocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (e.CurrentValue.Value)
			{
				OuvrirLookupHelperDeclarationTVA();
			}
			else
			{
				// Unchecking clears both the entity list and the helper's keys, so a later check
				// reopens the lookup with nothing preselected.
				e.EntityView.ListeDeclarationTVA.Clear();
				if (_lookupHelperDeclarationTVA != null && _lookupHelperDeclarationTVA.SelectedKeys != null)
				{
					_lookupHelperDeclarationTVA.SelectedKeys.Clear();
				}
			}
		}

		/// <summary>
		/// Extends the base reset so the helper's selection is also emptied.
		/// SupprimerCriteresSelectionFiltres relies on this.
		/// </summary>
		protected override void RAZListeDeclarationTVA()
		{
			base.RAZListeDeclarationTVA();
			if (_lookupHelperDeclarationTVA != null && _lookupHelperDeclarationTVA.SelectedKeys != null)
			{
				_lookupHelperDeclarationTVA.SelectedKeys.Clear();
			}
		}

		/// <summary>
		/// Checking opens the situations lookup; a cancelled dialog unchecks the box again.
		/// Unchecking empties Situations, and the helper is reseeded from that list on its next
		/// Initialize.
		/// </summary>
		private void EstSituationsCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (e.CurrentValue.Value)
			{
				OuvrirLookupHelperSituations();
			}
			else
			{
				e.EntityView.Situations.Clear();
			}
		}

		/// <summary>
		/// Checking opens the dossier étalon lookup; unchecking empties the selected list through
		/// the rules.
		/// </summary>
		private void EstDossiersEtalonsCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (e.CurrentValue.Value)
			{
				OuvrirLookupDossierEtalon();
			}
			else
			{
				ViderListeDossiersEtalonsSelectionnes();
			}
		}

		/// <summary>
		/// A non-null value is copied onto the immobilisations, emprunts, contrats and stocks
		/// boxes. True also forces deletion of the recipient's exercise 1 entries, clears both
		/// filter dates, selects journals through the assistant, and selects entries, lettrage and
		/// pointage. False changes only the four boxes. Null clears the deletion flag instead.
		/// </summary>
		private void EstDeclenchementClotureClientCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, bool?> e)
    {
			if (e.CurrentValue != null)
			{
        // BeginEdit opens an edit on the module view before the four boxes change. Setting
        // EstStocksCoche goes through the property whose Changed handler also sets
        // EstApprovisionnementsCoche.
        this.CurrentItem.ModulesComplementaires.BeginEdit();
        this.CurrentItem.ModulesComplementaires.EstImmobilisationsCoche = e.CurrentValue;
        this.CurrentItem.ModulesComplementaires.EstEmpruntsCoche = e.CurrentValue;
        this.CurrentItem.ModulesComplementaires.EstContratsCoche = e.CurrentValue;
        this.CurrentItem.ModulesComplementaires.EstStocksCoche = e.CurrentValue;
				if (e.CurrentValue == true)
				{
					this.CurrentItem.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = true;
					this.CurrentItem.CriteresSelectionFiltres.DateDebutFiltre = null;
					this.CurrentItem.CriteresSelectionFiltres.DateFinFiltre = null;
					this.CurrentItem.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.AssistantJournaux;
					this.CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne = true;
					this.CurrentItem.CriteresSelectionFiltres.EstLettrageSelectionne = true;
					this.CurrentItem.CriteresSelectionFiltres.EstPointageSelectionne = true;
				}
			}
			else
			{
				this.CurrentItem.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = null;
			}
		}

		#endregion
		
		#region Propriétés + Méthodes pour gérer le script:OuvrirListeDeclarationsTVACommand

		/// <summary>
		/// Permet de mettre à jour EnvoiEchangePrestEchangePrestUI.ListeDeclarationTVA
		/// </summary>
		public static readonly ViewCommandProperty<AssistantEnvoiPrestEchangePrestModule> OuvrirListeDeclarationsTVACommandProperty = new ViewCommandProperty<AssistantEnvoiPrestEchangePrestModule>(
			"OuvrirListeDeclarationsTVACommand",
			OuvrirListeDeclarationsTVACommandProperty_Execute);

		/// <summary>
		/// Propriété déclenchant l'ouverture de la liste des déclarations de TVA
		/// </summary>
		public ViewCommand OuvrirListeDeclarationsTVACommand
		{
			get { return this.GetValue(OuvrirListeDeclarationsTVACommandProperty); }
		}

		/// <summary>
		/// Méthode d'exécution du script: OuvrirListeDeclarationsTVACommand
		/// </summary>
		private static void OuvrirListeDeclarationsTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantEnvoiPrestEchangePrestModule> e)
		{
			// Static handler: the module instance comes from e.EntityView, so the command follows
			// the same path as checking the box. A cancelled dialog unchecks the box.
			e.EntityView.OuvrirLookupHelperDeclarationTVA();
		}

		#endregion
		#region Propriétés + Méthodes pour gérer le script:LookupDossierEtalonInitialize

		/// <summary>
		/// The current dossier id is passed only when it is set and not empty; otherwise the lookup
		/// parameters are left as they are.
		/// </summary>
		private void AssistantEnvoiEchangePrestModule_LookupDossierEtalonInitialize(object sender, InitializeLookupModuleEventArgs<DossierEtalonEchangesPrestLookupParam> e)
		{
			if (this.CurrentItem != null && !GuidHelper.IsNullOrEmpty(this.CurrentItem.DossierId))
			{
				e.Params.DossierCourantId = this.CurrentItem.DossierId;
			}
		}

		#endregion

		#region Propriétés + Méthodes pour gérer le script:OuvrirListeSituationsCommand

		/// <summary>
		/// Propriété déclenchant ouverture de la liste des situations
		/// </summary>
		public ViewCommand OuvrirListeSituationsCommand
		{
			get { return this.GetValue(OuvrirListeSituationsCommandProperty); }
		}

		public static readonly ViewCommandProperty<AssistantEnvoiPrestEchangePrestModule> OuvrirListeSituationsCommandProperty = new ViewCommandProperty<AssistantEnvoiPrestEchangePrestModule>(
			 "OuvrirListeSituationsCommand",
			 OuvrirListeSituationsCommandProperty_Execute);

		private static void OuvrirListeSituationsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantEnvoiPrestEchangePrestModule> e)
		{
			// Opens the situations lookup on the instance taken from e.EntityView. A cancelled
			// dialog unchecks EstSituationsCoche.
			e.EntityView.OuvrirLookupHelperSituations();
		}

		#endregion

		#region Propriétés + Méthodes pour gérer le script:OuvrirLookupDossierEtalonCommand

		/// <summary>
		/// Permet de mettre à jour EnvoiEchangePrestEchangePrestUI.ListeDossierEtalonId
		/// </summary>
		public ViewCommand OuvrirLookupDossierEtalonCommand
		{
			get { return this.GetValue(OuvrirLookupDossierEtalonCommandProperty); }
		}

		public static readonly ViewCommandProperty<AssistantEnvoiPrestEchangePrestModule> OuvrirLookupDossierEtalonCommandProperty = new ViewCommandProperty<AssistantEnvoiPrestEchangePrestModule>(
			 "OuvrirLookupDossierEtalonCommand",
			 OuvrirLookupDossierEtalonCommandProperty_Execute);

		private static void OuvrirLookupDossierEtalonCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantEnvoiPrestEchangePrestModule> e)
		{
			// Opens the dossier étalon lookup. That method does nothing unless
			// ListeDossierEtalonId already exists.
			e.EntityView.OuvrirLookupDossierEtalon();
		}

		#endregion

		#region Propriétés EstExercice2Selectionne (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité de la page Critères Exercice
		/// </summary>
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice1")]
		public Lanlavik.Rights.RightType EstExercice2SelectionneRightType
    {
			// ReadOnly unless the end date of exercise 1 is set and the rule succeeds; in that
			// case the rule's value is used. It is recomputed whenever DateFinExercice1 changes.
			get
			{
				var dr = Lanlavik.Rights.RightType.ReadOnly;

				if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
				{
					if (this.CurrentItem.CriteresExercice.DateFinExercice1 != null)
					{
						var result = EnvoiEchangePrestUIRules.DeterminerRightTypeEstExercice2Selectionne(this, FiltreExercice, this.CurrentItem.CriteresExercice.DateFinExercice1.Value);
						if (this.CheckBusinessResult(result))
						{
							dr = result.Value;
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété Exercice2RightType (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité des dates de l'exercice N-1
		/// </summary>
		[DependOn("CurrentItem.CriteresExercice.EstExercice2Selectionne")]
		public Lanlavik.Rights.RightType Exercice2RightType
    {
			// Update only when EstExercice2Selectionne is true. Null and false both give ReadOnly.
			get
			{
				var dr = Lanlavik.Rights.RightType.ReadOnly;

				if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
				{
					if (this.CurrentItem.CriteresExercice.EstExercice2Selectionne != null)
					{
						if (this.CurrentItem.CriteresExercice.EstExercice2Selectionne == true)
						{
							dr = Lanlavik.Rights.RightType.Update;
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété LettragePointageAnalytiqueRightType (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité de la section Options du transfert
		/// </summary>
		[DependOn("CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne")]
		[DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
		public Lanlavik.Rights.RightType LettragePointageAnalytiqueRightType
		{
			// Starts ReadOnly and becomes Update when entries are selected. It is forced back to
			// ReadOnly when the client closing trigger is true, so the trigger always wins. For
			// example, entries true with trigger true gives ReadOnly; entries true with trigger
			// null gives Update.
			get
			{
				var dr = Lanlavik.Rights.RightType.ReadOnly;
				if (this.CurrentItem != null)
				{
					if (this.CurrentItem.CriteresSelectionFiltres != null)
					{
						if (this.CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne != null)
						{
							if (this.CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne == true)
							{
								dr = Lanlavik.Rights.RightType.Update;
							}
						}
					}
					if (this.CurrentItem.CriteresExercice != null)
					{
						if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche != null)
						{
							if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche == true)
							{
								dr = Lanlavik.Rights.RightType.ReadOnly;
							}
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété SelectionEcritureRightType (*)

		[DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
		public RightType SelectionEcritureRightType
		{
			get
			{
				// Editable by default; locked only when the client closing trigger is true, since
				// that handler forces entry selection itself.
				var dr = RightType.Update;
				if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
				{
					if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche != null && this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche == true)
					{
						dr= RightType.ReadOnly;
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété AffectationAnalytiqueRightType (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité de la section du transfert analytique
		/// </summary>
		[DependOn("LettragePointageAnalytiqueRightType")]
		public Lanlavik.Rights.RightType AffectationAnalytiqueRightType
    {
			get
			{
				// Keeps the default RightType value unless the analytic module is available. In
				// that case it mirrors LettragePointageAnalytiqueRightType, and the DependOn on
				// that property propagates its refreshes here.
				var dr = default(Lanlavik.Rights.RightType);
				if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
				{
					if (this.CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible != null)
					{
						if (this.CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible == true)
						{
							dr = LettragePointageAnalytiqueRightType;
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété SelectionJournauxRightType (*)

		[DependOn("CurrentItem.DossierId")]
		[DependOn("CurrentItem.CriteresExercice.Exercice1Id")]
		[DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
		[DependOn("CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne")]

		public RightType SelectionJournauxRightType
		{
			get
			{
				// Update requires the closing trigger to be null or false and entries to be
				// selected. For example, trigger false with entries true gives Update; trigger
				// true gives ReadOnly whatever the entries are.
				var result = RightType.ReadOnly;
				if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
				{
					if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche == null ||
							this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche == false)
					{
						if (this.CurrentItem.CriteresSelectionFiltres != null)
						{
							if (this.CurrentItem.CriteresSelectionFiltres != null && this.CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne != null)
							{
								if (this.CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne == true)
								{
									result = RightType.Update;
								}
							}
						}
					}
				}
				return result;
			}
		}

		#endregion

		#region Propriété DeclarationsTVARightType (*)

		[DependOn("CurrentItem.CriteresExercice.DateDebutExercice1")]
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice1")]
		[DependOn("CurrentItem.CriteresExercice.DateDebutExercice2")]
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice2")]
		public RightType DeclarationsTVARightType
		{
			get
			{
				// Queries the data provider on every read, once or twice depending on the ranges
				// set. ReadOnly when neither the N range nor the N-1 range has a declaration.
				if (!ExisteDeclarationTVAPourListeExercices())
				{
					// On n'affiche pas la case à cocher si on n'a pas de données
					return RightType.ReadOnly;
				}

				return RightType.Update;
			}
		}

		#endregion

		#region Propriété ModelesEcrituresRightType (*)

		public RightType ModelesEcrituresRightType
		{
			get
			{
				var dr = RightType.ReadOnly;

				// Loads the full list of entry model descriptions on each read. Update only when
				// the load succeeds and returns at least one model. It has no DependOn attribute.
				BusinessResult<List<EcritureModeleDescription>> result = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerListeModeleEcritureDescription(this.CurrentItem.DossierId);
				
				if (this.CheckBusinessResult(result) && !result.Value.IsNullOrEmpty())
				{
					dr = RightType.Update;
				}

				return dr;
			}
		}

		#endregion

		#region Propriété AnalytiqueRightType (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité de la case à cocher de l'analytique
		/// </summary>
		public Lanlavik.Rights.RightType AnalytiqueRightType
    {
			get
			{
				// Keeps the default RightType value unless the analytic module is available; then
				// it starts at Update. It becomes ReadOnly only when exercise 1 has no activities
				// and either there is no exercise 2 or exercise 2 has none either. For example,
				// exercise 1 empty with Exercice2Id null gives ReadOnly, and exercise 1 empty with
				// activities in exercise 2 gives Update. A failed load leaves Update.
				var dr = default(Lanlavik.Rights.RightType);
				if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null && this.CurrentItem.ModulesComplementaires != null)
				{
					if (this.CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible != null)
					{
						if (this.CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible == true)
						{
							dr = Lanlavik.Rights.RightType.Update;

							// On vérifie qu'il y a des plans analytiques sur l'exercice courant, sinon on désactive
							BusinessResult<List<Activite>> resultat = ActiviteServiceManager.ChargerListeActiviteParPage(null, this.CurrentItem.DossierId, this.CurrentItem.CriteresExercice.Exercice1Id);
							if (this.CheckBusinessResult(resultat) && resultat.Value.IsNullOrEmpty())
							{
								if (this.CurrentItem.CriteresExercice.Exercice2Id != null)
								{
									resultat = ActiviteServiceManager.ChargerListeActiviteParPage(null, this.CurrentItem.DossierId, (Guid)this.CurrentItem.CriteresExercice.Exercice2Id);
									if (this.CheckBusinessResult(resultat) && resultat.Value.IsNullOrEmpty())
									{
										dr = Lanlavik.Rights.RightType.ReadOnly;
									}
								}
								else
								{
									dr = Lanlavik.Rights.RightType.ReadOnly;
								}
							}
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété SituationRightType (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité de la case à cocher des situations/périodes
		/// </summary>
		public Lanlavik.Rights.RightType SituationRightType
    {
			get
			{
				// ReadOnly when no situation exists for exercise N or N-1, so the checkbox can
				// only be used when there is data to send.
				if (!ExisteSituationPourListeExercices())
				{
					// On n'affiche pas la case à cocher si on n'a pas de données
					return Lanlavik.Rights.RightType.ReadOnly;
				}

				return Lanlavik.Rights.RightType.Update;
			}
		}

    #endregion

		#region Propriété DocumentsAssociesRightType (*)

		/// <summary>
		/// Propriété déterminant l'accessibilité des documents associés
		/// </summary>

		[DependOn("CurrentItem.ModulesComplementaires.EstDocumentsAssociesCoche")]
		public Lanlavik.Rights.RightType DocumentsAssociesRightType
    {
			get
			{
				// Loads the dossier from the context dossier id, not from CurrentItem.DossierId. A
				// failed load is checked with IsSuccess rather than CheckBusinessResult, so it is
				// not reported and the default value is returned. For a non-étalon dossier, the
				// value follows EstDocumentsAssociesCoche.
				var dr = default(Lanlavik.Rights.RightType);

				if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
				{
					BusinessResult<Dossier> resultat = base.InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);

					if (resultat.IsSuccess && resultat.Value != null)
					{
						if (resultat.Value.EstEtalon == false)
						{
							dr = this.CurrentItem.ModulesComplementaires.EstDocumentsAssociesCoche.Value ? Lanlavik.Rights.RightType.Update : Lanlavik.Rights.RightType.ReadOnly;
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété SynchroWebRightType (*)
		
		/// <summary>
		/// Propriété déterminant l'accessibilité de la synchronisation web
		/// </summary>
		[DependOn("CurrentItem.CodeDossier")]
		public Lanlavik.Rights.RightType SynchroWebRightType
    {
			get
			{
				// Editable unless the dossier found by CurrentItem.CodeDossier loads and is an
				// étalon. A failed load leaves Update.
				var dr = Lanlavik.Rights.RightType.Update;

				if (this.CurrentItem != null)
				{
					BusinessResult<Dossier> resultat = base.InstanceFor(DossierDataProvider.Description).ChargerDossierParCode(this.CurrentItem.CodeDossier);
					if (this.CheckBusinessResult(resultat) && resultat.Value != null && resultat.Value.EstEtalon)
					{
						dr = Lanlavik.Rights.RightType.ReadOnly;
					}
				}

				return dr;
			}
		}

		#endregion

		#region Méthode ExisteDeclarationTVAPourListeExercices

		/// <summary>
		/// Permet de dire s'il existe des déclarations de TVA sur l'un des intervalles des exercices (N ou N-1)
		/// </summary>
		/// <returns></returns>
		private Boolean ExisteDeclarationTVAPourListeExercices()
		{
			// Checks exercise N first and returns as soon as a declaration is found. Each range
			// counts only when both its start and end dates are set.
			if (this.CurrentItem.CriteresExercice.DateDebutExercice1 != null && this.CurrentItem.CriteresExercice.DateFinExercice1 != null)
			{
				if (ExisteDeclarationTVAPourExercice(this.CurrentItem.CriteresExercice.DateDebutExercice1.Value, this.CurrentItem.CriteresExercice.DateFinExercice1.Value))
				{
					return true;
				}
			}
			if (this.CurrentItem.CriteresExercice.DateDebutExercice2 != null && this.CurrentItem.CriteresExercice.DateFinExercice2 != null)
			{
				if (ExisteDeclarationTVAPourExercice(this.CurrentItem.CriteresExercice.DateDebutExercice2.Value, this.CurrentItem.CriteresExercice.DateFinExercice2.Value))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Vérifie s'il existe des déclarations de TVA comprises entre les deux dates
		/// </summary>
		/// <param name="dateDebut">Date début de verification</param>
		/// <param name="dateFin">Date fin de verification</param>
		/// <returns></returns>
		private Boolean ExisteDeclarationTVAPourExercice(DateTime dateDebut, DateTime dateFin)
		{
			BusinessResult<bool> resultat;

			// A failed service call is reported and counts as "no declaration".
			resultat = base.InstanceFor(DeclarationTVADataProvider.Description).ExisteDeclarationEntreprisePourIntervalleDate(this.CurrentItem.DossierId, dateDebut, dateFin);
			return this.CheckBusinessResult(resultat) && resultat.Value;
		}

		#endregion

		#region Méthode ExisteSituationPourListeExercices

		/// <summary>
		/// Permet de dire s'il existe des situations sur l'un des intervalles des exercices (N ou N-1)
		/// </summary>
		/// <returns></returns>
		public Boolean ExisteSituationPourListeExercices()
		{
			// Only end dates are used here. Exercise 1 is checked with Exercice1Id and
			// DateFinExercice1. Exercise 2 needs both Exercice2Id and DateFinExercice2; otherwise
			// it is skipped.
			if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
			{
        if (this.CurrentItem.CriteresExercice.DateFinExercice1.HasValue)
        {
          if (ExisteSituationPourExercice(this.CurrentItem.CriteresExercice.Exercice1Id, this.CurrentItem.CriteresExercice.DateFinExercice1.Value))
          {
            return true;
          }
        }
        if (this.CurrentItem.CriteresExercice.Exercice2Id != null)
        {
				  if (this.CurrentItem.CriteresExercice.DateFinExercice2.HasValue)
				  {
					  if (ExisteSituationPourExercice(this.CurrentItem.CriteresExercice.Exercice2Id.Value, this.CurrentItem.CriteresExercice.DateFinExercice2.Value))
					  {
						  return true;
					  }
				  }
        }
      }
			return false;
		}

		/// <summary>
		/// Vérifie s'il existe des situations pour l'exercice jusqu'à la date de fin
		/// </summary>
		/// <param name="exerciceId">ExerciceId</param>
		/// <param name="dateFin">Date fin de verification</param>
		/// <returns></returns>
		private Boolean ExisteSituationPourExercice(Guid exerciceId, DateTime dateFin)
		{
			if (this.CurrentItem != null)
			{
				BusinessResult<bool> resultat;
				// Asks the period provider whether a situation period exists for this exercise up
				// to dateFin. A failure is reported and gives false.
				resultat = base.InstanceFor(PeriodeDataProvider.Description).ExistePeriodeSituationPourExerciceDtFin(this.CurrentItem.DossierId, exerciceId, dateFin);

				return this.CheckBusinessResult(resultat) == true &&
						   resultat.Value == true;
			}
			return false;
		}

		#endregion

		#region Propriété DossierEtalonRightType (*)

		[DependOn("CurrentItem.DossierId")]
		public RightType DossierEtalonRightType
		{
			get
			{
				RightType dr = RightType.ReadOnly;

				// On ajoute la condition sur le dossier pour éviter à ce qu'un dossier vide accède aux fonctions

				if (this.CurrentItem != null && !GuidHelper.IsNullOrEmpty(this.CurrentItem.DossierId))
				{
					var result = EnvoiEchangePrestUIRules.DeterminerRightTypeSelectionDossierEtalon(this.CurrentItem.DossierId, this);
					if (this.CheckBusinessResult(result))
					{
						dr = result.Value;
					}
				}
				return dr;
			}
		}

		#endregion

		#region Propriété SelectionDossierEtalonRightType (*)

		[DependOn("CurrentItem.ModulesComplementaires.EstDossiersEtalonsCoche")]
		public RightType SelectionDossierEtalonRightType
		{
			get
			{
				// Selection of dossiers étalons is editable only while their box is checked. Null
				// and false give ReadOnly.
				RightType dr = RightType.ReadOnly;

				if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
				{
					if (this.CurrentItem.ModulesComplementaires.EstDossiersEtalonsCoche != null)
					{
						if (this.CurrentItem.ModulesComplementaires.EstDossiersEtalonsCoche == true)
						{
							dr = RightType.Update;
						}
					}
				}
				return dr;
			}
		}

		#endregion

		#region Méthodes diverses

		public void InitialiserVPDCriteresExercice2()
		{
			// The rules fill the exercise 2 criteria on the editable copy. The view is updated
			// only when they succeed, so a failure leaves the displayed criteria unchanged.
			if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null && this.CurrentItem.CriteresExercice.UpdatingEntity != null)
			{
					CriteresExerciceEchangesPrestUI criteresExerciceEchangePrest = this.CurrentItem.CriteresExercice.UpdatingEntity;
				if (CheckBusinessResult(EnvoiEchangePrestUIRules.InitialiserVPDCriteresExercice2(criteresExerciceEchangePrest, this, FiltreExercice)))
				{
					this.CurrentItem.CriteresExercice.SetValues(criteresExerciceEchangePrest);
				}
			}
		}

		public void SupprimerCriteresExercice2()
		{
			if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null && this.CurrentItem.CriteresExercice.UpdatingEntity != null)
			{
				CriteresExerciceEchangesPrestUI criteresExerciceEchangePrest = this.CurrentItem.CriteresExercice.UpdatingEntity;
				// Unlike initialization, removal returns nothing to check, and the cleared copy is
				// always pushed back.
				EnvoiEchangePrestUIRules.SupprimerCriteresExercice2(criteresExerciceEchangePrest);
				this.CurrentItem.CriteresExercice.SetValues(criteresExerciceEchangePrest);
			}
		}

		public void InitialiserCritereModuleAnalytique()
		{
			if (this.CurrentItem != null && 
				this.CurrentItem.CriteresExercice != null && 
				this.CurrentItem.ModulesComplementaires != null && this.CurrentItem.ModulesComplementaires.UpdatingEntity != null)
			{
				ModulesComplementairesEchangesPrestUI modulesComplementairesEchangePrest = this.CurrentItem.ModulesComplementaires.UpdatingEntity;
				// Requires CriteresExercice to be present as well, even though only the module
				// criteria are changed.
				EnvoiEchangePrestUIRules.InitialiserCritereModuleAnalytique(modulesComplementairesEchangePrest);
				this.CurrentItem.ModulesComplementaires.SetValues(modulesComplementairesEchangePrest);
			}

		}

		public void SupprimerCriteresModuleAnalytique()
		{
			if (this.CurrentItem != null && 
				this.CurrentItem.CriteresExercice != null &&
				this.CurrentItem.ModulesComplementaires != null && this.CurrentItem.ModulesComplementaires.UpdatingEntity != null)
			{
				ModulesComplementairesEchangesPrestUI modulesComplementairesEchangePrest = this.CurrentItem.ModulesComplementaires.UpdatingEntity;
				// Same guards as initialization; the rules clear the analytic module criteria on
				// the copy, which is then pushed back.
				EnvoiEchangePrestUIRules.SupprimerCritereModuleAnalytique(modulesComplementairesEchangePrest);
				this.CurrentItem.ModulesComplementaires.SetValues(modulesComplementairesEchangePrest);
			}
		}

		public void InitialiserCriteresSelectionFiltres()
		{
			// Skipped when journals are chosen from an explicit list (ListeDesJournaux), so a list
			// the user picked is not reset.
			if (this.CurrentItem != null && this.CurrentItem.CriteresSelectionFiltres != null && this.CurrentItem.CriteresSelectionFiltres.UpdatingEntity != null &&
				this.CurrentItem.CriteresSelectionFiltres.TypeSelectionJournaux != TypeSelectionJournaux.ListeDesJournaux)
			{
				CriteresSelectionFiltresEchangesPrestUI criteresSelectionFiltresEchangePrest = this.CurrentItem.CriteresSelectionFiltres.UpdatingEntity;
				EnvoiEchangePrestUIRules.InitialiserCriteresSelectionFiltres(criteresSelectionFiltresEchangePrest);
				this.CurrentItem.CriteresSelectionFiltres.SetValues(criteresSelectionFiltresEchangePrest);
			}
		}

		public void SupprimerCriteresSelectionFiltres()
		{
			if (this.CurrentItem != null && this.CurrentItem.CriteresSelectionFiltres != null && this.CurrentItem.CriteresSelectionFiltres.UpdatingEntity != null)
			{
				CriteresSelectionFiltresEchangesPrestUI criteresSelectionFiltresEchangePrest = this.CurrentItem.CriteresSelectionFiltres.UpdatingEntity;
				EnvoiEchangePrestUIRules.SupprimerCriteresSelectionFiltres(criteresSelectionFiltresEchangePrest);
				this.CurrentItem.CriteresSelectionFiltres.SetValues(criteresSelectionFiltresEchangePrest);

				// Clearing the filters also drops the chosen TVA declarations and the helper's
				// keys through the override above.
				RAZListeDeclarationTVA();
			}
		}

		public void ViderListeDossiersEtalonsSelectionnes()
		{
			if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null && this.CurrentItem.ModulesComplementaires.UpdatingEntity != null)
			{
				var modulesComplementairesEchangePrest = this.CurrentItem.ModulesComplementaires.UpdatingEntity;
				// The rules empty the selected étalon list on the copy, which is then pushed to
				// the view.
				EnvoiEchangePrestUIRules.ViderListeDossiersEtalonSelectionnes(modulesComplementairesEchangePrest);
				this.CurrentItem.ModulesComplementaires.SetValues(modulesComplementairesEchangePrest);
			}
		}

		public void OuvrirLookupDossierEtalon()
		{
			// Does nothing unless ListeDossierEtalonId already exists, so a null list blocks
			// opening the lookup.
			if (this.CurrentItem != null && this.CurrentItem.UpdatingEntity != null && this.CurrentItem.ModulesComplementaires != null && this.CurrentItem.ModulesComplementaires.ListeDossierEtalonId != null)
			{
				var echangesPrest = this.CurrentItem.UpdatingEntity; 
				
				// The selection is replaced only when the dialog returns OK with at least one key.
				// Cancel or an empty choice keeps the previous list.
				if (_lookupHelperDossierEtalon.ShowDialog() == DialogResult.OK && _lookupHelperDossierEtalon.SelectedKeys.Count > 0)
				{
					try
					{
						echangesPrest.ModulesComplementaires.ListeDossierEtalonId = (List<Guid>)_lookupHelperDossierEtalon.SelectedKeys;
					}
					finally
					{
						// The finally block pushes the module criteria to the view whenever the
						// list holds elements, even if the assignment above did not complete.
						if (echangesPrest.ModulesComplementaires.ListeDossierEtalonId.HasElement())
						{
							this.CurrentItem.ModulesComplementaires.SetValues(echangesPrest.ModulesComplementaires);
						}
					}
				}
			}
		}
		#endregion
		#region privées
		private void InitialiserLookupHelperDeclarationTVA()
		{
			_lookupHelperDeclarationTVA = LookupHelper.CreateHelper(this);
			// KindId selects which lookup list is shown; multi-selection lets SelectedKeys return
			// several declarations.
			_lookupHelperDeclarationTVA.KindId = "CO.TVA.DeclarationsTVALookupKind";
			_lookupHelperDeclarationTVA.IsMultiSelection = true;
		}

		private void OuvrirLookupHelperDeclarationTVA()
		{
			// OK stores the chosen keys. Any other result unchecks EstDeclarationsTVACoche, which
			// reruns its Changed handler with false and clears both lists.
			if (_lookupHelperDeclarationTVA.ShowDialog() == DialogResult.OK)
			{
				this.CurrentItem.ModulesComplementaires.ListeDeclarationTVA = _lookupHelperDeclarationTVA.SelectedKeys as IList<Guid>;
				// When at least one declaration is chosen, entries are selected and the filters
				// reinitialized, because declarations are sent together with the entries of the
				// journals.
				if (this.CurrentItem.ModulesComplementaires.ListeDeclarationTVA != null && this.CurrentItem.ModulesComplementaires.ListeDeclarationTVA.Count > 0)
				{
					// Le filtre sur les moucements des journaux se rajoute selon la date sélectionné dans la liste
					this.CurrentItem.CriteresSelectionFiltres.BeginEdit();
					this.CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne = true;
					// This is skipped when journals come from an explicit list (ListeDesJournaux).
					this.InitialiserCriteresSelectionFiltres();

					// Dans ce cas on charge la liste de tous les journaux
					this.CheckBusinessResult(EchangePrestUIRulesBase.ChargerListeTousJournaux(this.CurrentItem.UpdatingEntity, this));
				}
			}
			else
			{
				this.CurrentItem.ModulesComplementaires.EstDeclarationsTVACoche = false;
			}
		}

		private void InitialiserLookupHelperSituations()
		{
			_lookupHelperSituations = LookupHelper.CreateHelper();
			_lookupHelperSituations.KindId = "CO.Periodes.SituationsLookupKind";
			_lookupHelperSituations.IsMultiSelection = true;
		}

		private void OuvrirLookupHelperSituations()
		{
			// OK replaces Situations with the chosen keys; anything else unchecks
			// EstSituationsCoche.
			if (_lookupHelperSituations.ShowDialog() == DialogResult.OK)
			{
				this.CurrentItem.ModulesComplementaires.Situations = _lookupHelperSituations.SelectedKeys as List<Guid>;
			}
			else
			{
				this.CurrentItem.ModulesComplementaires.EstSituationsCoche = false;
			}
		}

		private void InitialiserLookupHelperDossierEtalon()
		{
			_lookupHelperDossierEtalon = LookupHelper.CreateHelper();
			_lookupHelperDossierEtalon.KindId = "CO.Echanges.DossierEtalonLookupKind";
			_lookupHelperDossierEtalon.IsMultiSelection = true;
		}

		#endregion

		protected override DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZ()
    {
			// Builds the format definition for the exchange from the entity as currently edited.
			return EnvoiEchangePrestUIRules.InitialiserDefinitionFormatWWZDepuisPrest(this.CurrentItem.UpdatingEntity, this);
		}

    private bool ControlerMAJChangementPageAssistant(EchangesPrestUI echangesPrest, IObjectProvider provider, WizardStep step)
    {
      // Starts false, so a failed rule check blocks the page change without any dialog.
      bool resultat = false;

      // Contrôle passage étape N
      if (this.CheckBusinessResult(EnvoiEchangePrestUIRules.ControlerChangementPageAssistant(echangesPrest, provider, step, FiltreExercice, this)))
      {
        resultat = true;

        // Page courante : lettrage et pointage
        if (step.Id == PageSelectionInformations)
        {
          // il faut tester si l'utilisateur envoi sans lettrage et sans pointage
          if (echangesPrest.CriteresSelectionFiltres.EstLettrageSelectionne || echangesPrest.CriteresSelectionFiltres.EstPointageSelectionne)
          {
            // The filter covers both exercise ranges, the filter's date bounds and the selected
            // journals, matching what will be sent. Movements lettered or pointed outside it can
            // then be detected.
            FiltreEchangesPrest filtreEchangesPrest = new FiltreEchangesPrest();
            filtreEchangesPrest.DateDebutFiltreExercice1 = echangesPrest.CriteresExercice.DateDebutExercice1;
            filtreEchangesPrest.DateDebutFiltreExercice2 = echangesPrest.CriteresExercice.DateDebutExercice2;
            filtreEchangesPrest.DateDebutModifEcri = echangesPrest.CriteresSelectionFiltres.DateDebutFiltre;
            filtreEchangesPrest.DateFinFiltreExercice1 = echangesPrest.CriteresExercice.DateFinExercice1;
            filtreEchangesPrest.DateFinFiltreExercice2 = echangesPrest.CriteresExercice.DateFinExercice2;
            filtreEchangesPrest.DateFinModifEcri = echangesPrest.CriteresSelectionFiltres.DateFinFiltre;
            filtreEchangesPrest.Exercice1Id = echangesPrest.CriteresExercice.Exercice1Id;
            filtreEchangesPrest.Exercice2Id = echangesPrest.CriteresExercice.Exercice2Id;
            filtreEchangesPrest.ListeJournalId = echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes;
            // Loads only the categories requested: lettrage and pointage flags are passed as they
            // are selected.
            BusinessResult<ListeMouvementSelectionneLettrePointeId> resultatListeMvtLettrePointeId = ServiceProviderHelper<IEchangePrestService>.Instance.ChargerListeMvtIdLettrePointe(
              echangesPrest.DossierId,
              filtreEchangesPrest,
              echangesPrest.CriteresSelectionFiltres.EstLettrageSelectionne,
              echangesPrest.CriteresSelectionFiltres.EstPointageSelectionne);

            if (this.CheckBusinessResult(resultatListeMvtLettrePointeId))
            {
              // On affiche les messages en choisissant ce qui a été sélectionné
              if (echangesPrest.CriteresSelectionFiltres.EstLettrageSelectionne)
              {
                if (resultatListeMvtLettrePointeId.Value.ExisteMvtLettreHorsSelection)
                {
                  // OK keeps the result true; Cancel makes it false and blocks the page change.
                  resultat = DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.MvtsLettresHorsPeriode", CultureInfo.CurrentUICulture), MessageBoxButton.OKCancel) == MessageBoxResult.OK;
                }
              }
              // The pointage question is asked only if the lettrage question was not declined. For
              // example, when both are selected and the user answers Cancel to lettrage, no second
              // dialog appears and the result is false.
              if (echangesPrest.CriteresSelectionFiltres.EstPointageSelectionne && resultat) // pour eviter le message lettrage - résultat = false on passe pas dans cette partie 
              {
                if (resultatListeMvtLettrePointeId.Value.ExisteMvtPointeHorsSelection)
                {
                  resultat = DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.MvtsPointesHorsPeriode", CultureInfo.CurrentUICulture), MessageBoxButton.OKCancel) == MessageBoxResult.OK;
                }
              }
            }
            else
            {
              // A failed load of the movement list blocks the page change.
              resultat = false;
            }
          }
        }

        // Si Duo, on contrôle que la synchronisation est possible
        if (step.Id == PageChoixTypeDestination)
        {
          // For a Synchro destination, the result is decided only by whether synchronisation is
          // possible.
          if (echangesPrest.TypeDestinationEchange == TypeDestinationEchange.Synchro)
          {
            resultat = ControlerSynchroEstPossible(echangesPrest);
          }
        }
      }
      // True means the wizard may move on; false keeps it on the current page.
      return resultat;
    }

    protected override bool ExecuterControlePrealableExtraction()
    {
      // Applies only to the Ged destinataire and only when the base check passed. Other
      // destinataires return the base result unchanged.
      var controleBase = base.ExecuterControlePrealableExtraction();
      if (this.CurrentItem.Destinataire == TypeDestinataireEchange.Ged && controleBase)
      {
        // If the settings fail to load, or no settings exist, the version check is skipped, but
        // the TVA declaration validation below still runs.
        BusinessResult<ParametresEchangePrest> parametreBusinessResult = ServiceProviderHelper<IEchangePrestService>.Instance.ChargerParametresEchangePrest(this.CurrentItem.DossierId);
        if (this.CheckBusinessResult(parametreBusinessResult))
        {
          if (parametreBusinessResult.Value != null)
          {
            // A missing recipient version counts as too old. Versions are compared component by
            // component as numbers. For example, 1.2 against 1.10 compares 2 with 10, so the
            // recipient is older and the options below are checked.
            if (parametreBusinessResult.Value.NumeroVersionDestinataire == null || parametreBusinessResult.Value.NumeroVersionDestinataire.CompareTo(new System.Version(CstEchangePrest.VersionEchange)) < 0)
            {
              var echange = this.CurrentItem.UpdatingEntity;
              // These seven options are the ones listed in the warning. If none of them is
              // checked, no confirmation is asked even for an older recipient.
              if (echange.CriteresExercice.EstDeclenchementClotureClientCoche ||
                  echange.ModulesComplementaires.EstEmpruntsCoche ||
                  echange.ModulesComplementaires.EstContratsCoche ||
                  echange.ModulesComplementaires.EstStocksCoche ||
                  echange.ModulesComplementaires.EstModelesEcrituresCoche ||
                  echange.ModulesComplementaires.EstSituationsCoche ||
                  echange.ModulesComplementaires.EstDossiersEtalonsCoche)
              {
                StringBuilder textErreurStrBuilder = ConstruireMessageAvertissement(echange);
                // Only Cancel stops the extraction. Any other answer goes on to the TVA
                // validation.
                if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmEnvoiIntegrationIncomplete", CultureInfo.CurrentUICulture, textErreurStrBuilder.ToString())) == MessageBoxResult.Cancel)
                {
                  return false;
                }
              }
            }
          }
        }

        if (controleBase)
        {
          // The TVA declaration validation gives the final result for Ged.
          controleBase = EnvoiEchangePrestUIRules.ValiderEchangeDeclarationTVA(this.CurrentItem.UpdatingEntity);
        }
      }
      return controleBase;
    }

    /// <summary>
    /// Creation du message d'avertissement pour les éléments non transférables
    /// </summary>
    /// <param name="echangePrestUI"></param>
    /// <returns></returns>
    private static StringBuilder ConstruireMessageAvertissement(EchangesPrestUI echangePrestUI)
    {
      // Adds one line per checked option, in the same order and for the same seven options as the
      // condition in ExecuterControlePrealableExtraction. The lines are passed as one argument to
      // the confirmation text.
      StringBuilder textErreurStrBuilder = new StringBuilder();
      if (echangePrestUI.CriteresExercice.EstDeclenchementClotureClientCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmCloture", CultureInfo.CurrentUICulture));
      }
			if (echangePrestUI.ModulesComplementaires.EstEmpruntsCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmEmprunts", CultureInfo.CurrentUICulture));
      }
      if (echangePrestUI.ModulesComplementaires.EstContratsCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmContrats", CultureInfo.CurrentUICulture));
      }
      if (echangePrestUI.ModulesComplementaires.EstStocksCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmStocks", CultureInfo.CurrentUICulture));
      }
      if (echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmModeles", CultureInfo.CurrentUICulture));
      }
      if (echangePrestUI.ModulesComplementaires.EstSituationsCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmSituations", CultureInfo.CurrentUICulture));
      }
      if (echangePrestUI.ModulesComplementaires.EstDossiersEtalonsCoche)
      {
        textErreurStrBuilder.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmDossiersEtalons", CultureInfo.CurrentUICulture));
      }
      return textErreurStrBuilder;
    }
   

    protected override string ObtenirIdMessageControlePrealableComptesBancaires()
    {
      // Supplies the resource key for the duplicate bank account pre-check message of this
      // exchange.
      return "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ControleDoublonCompteBancairePrest";
    }

  }
}
