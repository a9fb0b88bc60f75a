/*
 * Hosts the dialog that edits an advanced filter for accounting screens and hands the result back
 * to the caller. InitialiserContexte builds the window entity from the caller's defaults, sets the
 * window right, then calls InitialiserModuleFiltreEvolueCompta, which loads the allowed fields
 * into the child AdvancedFilterModule and subscribes to filter element edits and deletions. Those
 * events go through ActiverBoutonOk, which bumps FiltreAvanceModifie so the container enables its
 * OK button. On save, Manager_SaveExecuted lets the child filter manager save first, then copies
 * the entity and the filter elements into a new FiltreEvolueCompta exposed by SaisieUtilisateur.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieFiltreEvolueCompta;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    public class SaisieFiltreEvolueComptaModule : UIItemModule<FiltreEvolueComptaUI, FiltreEvolueComptaUIView>, IContexteInitialiseur<ContexteInformationFiltreEvolueCompta>
    {
        /// <summary>
        /// Set to true by the save handler as soon as a save runs, even when the filter save that
        /// follows fails.
        /// </summary>
        private bool _possedeModification;
        /// <summary>
        /// The child advanced filter module, fetched through InstanceFor on every read;
        /// initialisation and saving both go through this property.
        /// </summary>
        public AdvancedFilterModule Filtre
        {
            get { return InstanceFor(AdvancedFilterModule.EditingParentDescription); }
        }
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Must follow base.OnInitialized so the child filter module knows this module as its
            // owner.
            Filtre.InitializeModuleOwner(this);
        }

		/// <summary>
		/// Backing property for a counter whose value carries no meaning; only its change matters.
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreEvolueComptaModule, int> FiltreAvanceModifieProperty = new ViewValueProperty<SaisieFiltreEvolueComptaModule, int>("FiltreAvanceModifie", ViewPropertyOptions.None);

/// <summary>
/// A static constructor runs once per type, so this Edit subscription is shared by every instance
/// of the module.
/// </summary>
static SaisieFiltreEvolueComptaModule() 
{ 
	#pragma warning disable 612
	FiltreEvolueComptaUIView.FiltreEvolueComptaUIViewInstance.Edit += FiltreEvolueComptaUIViewInstance_Edit;
	#pragma warning restore 612
}

  private static void FiltreEvolueComptaUIViewInstance_Edit(object sender, EntityInstancePropertyBaseEventArgs<FiltreEvolueComptaUI, FiltreEvolueComptaUIView> e)
{
}

		/// <summary>
		/// Right of the whole window; InitialiserContexte sets it to ReadOnly or Update.
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreEvolueComptaModule, RightType> FenetreDroitProperty = new ViewValueProperty<SaisieFiltreEvolueComptaModule, RightType>("FenetreDroit");
		/// <summary>
		/// Stays null until either the context supplies defaults, which are deep-copied, or a save
		/// succeeds, which replaces it with a fresh object.
		/// </summary>
		private FiltreEvolueCompta _saisieUtilisateur;

		public SaisieFiltreEvolueComptaModule()
		{
			// Routes every save of this module through Manager_SaveExecuted.
			this.Manager.SaveExecuted += Manager_SaveExecuted;
		}

		/// <summary>
		/// Indique que l'utilisateur à sauvegardé l'écran
		/// </summary>
		public bool PossedeModification
		{
			get { return this._possedeModification; }
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			//**********************************************
			// Initialise l'indication de sauvegarde
			//**********************************************                                   
			_possedeModification = true;

			//**********************************************
			// Demande au manager du filtre d'effectuer ça sauvegarde
			//**********************************************
			e.Success = Filtre.Manager.SaveExecutedDefault(Filtre);

			//**********************************************
			// Si la sauvegarde a réussi, récupère les informations saisies pour les transmettre au parent de la fenêtre
			//**********************************************                                   
			if (e.Success)
			{
				// A new object for each successful save, so an instance the caller already holds
				// is not changed afterwards.
				_saisieUtilisateur = new FiltreEvolueCompta();

				//Récupération de l'indication de prèsence de l'assistant condition
				_saisieUtilisateur.PossedeAssistant = CurrentItem.PossedeAssistant.GetValueOrDefault();

				//Récupération des critères saisie dans l'assistant condition
				IList<FilterElement> listFilterElement = Filtre.GetCurrentFilterElements;

				if (listFilterElement != null)
				{
					// ToList gives the snapshot its own list; the FilterElement objects in it are
					// still the ones held by the filter module.
					_saisieUtilisateur.AssistantCondition = listFilterElement.ToList();
				}
				else
				{
					// With no elements from the filter module, the snapshot keeps null rather than
					// an empty list.
					_saisieUtilisateur.AssistantCondition = null;
				}

				//Récupération du reste des infos dans la fenêtre
				_saisieUtilisateur.PossedeFormule = CurrentItem.PossedeFormule.GetValueOrDefault();
				_saisieUtilisateur.FormuleCondition = CurrentItem.Formule;

				// Depends on AssistantCondition, so it must come after that assignment; it is true
				// when DonnerListeAutresChamps returns at least one element.
				_saisieUtilisateur.PossedeVariableDico = FiltreEvolueComptaRules.DonnerListeAutresChamps(_saisieUtilisateur.AssistantCondition).HasElement();
				// Receives the whole snapshot, so it stays the last step, after every other field
				// is filled in.
				_saisieUtilisateur.PossedeCritereNonIndiv = FiltreEvolueComptaRules.PossedeCritereNonIndiv(_saisieUtilisateur);
			}
		}

		/// <summary>
		/// Initialiser le module avancedFilter
		/// </summary>
		/// <param name="filtres"></param>               
		/// <param name="estVariableDictionnaireVisible"></param>  
		/// <param name="estNiveauCollaInterdit"></param>
		public void InitialiserModuleFiltreEvolueCompta(List<FilterElement> filtres, bool estVariableDictionnaireVisible, bool estNiveauCollaInterdit, bool proposerDonneesParametrees)
		{
			RegimeFiscalView dummy = new RegimeFiscalView();

			// InitialiserContexte passes a list in both of its branches, so this exception only
			// fires for other callers that pass null.
			if (filtres == null)
			{
				throw new NotSupportedException("Le paramètre filtres doit être instancié");
			}

			// The flag passed on as entreprise mode is true only when the application runs in
			// Individuel mode.
			bool estModeEntreprise = (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel);

			FournisseurDictionnaireManager fournisseurDictionnaireManager = new FournisseurDictionnaireManager(this);
			FournFiltreEvolueCptaManager fournFiltreManager = new FournFiltreEvolueCptaManager();
			// Works out the allowed fields from the current filters, the mode and the flags, using
			// a dictionary supplier bound to this module.
			BusinessResult<IList<FilterField>> resultat = FiltreEvolueComptaRules.DonnerListeChampsAutorises(filtres, estModeEntreprise, estNiveauCollaInterdit, fournFiltreManager, fournisseurDictionnaireManager, proposerDonneesParametrees);

			if (CheckBusinessResult(resultat))
			{
				// The fields go into the data provider before Filtre.Initialize receives the same
				// list.
				InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).AddRange(resultat.Value);
				Filtre.Initialize(filtres, resultat.Value, estVariableDictionnaireVisible, FiltreEvolueComptaUIRules.OuvrirFenetreChoixVariableDictionnaire, true);

				// Permet d'activé "appliquer " quand on sait servie du filtreAvanced
				FilterElementView.FilterElementViewInstanceProperty.Edit += FilterElementViewInstanceProperty_Edit;
				// Both handlers call ActiverBoutonOk, so adding, editing or deleting a filter
				// element marks the window as changed.
				FilterElementView.FilterElementViewInstanceProperty.Delete += FilterElementViewInstanceProperty_Delete;

				// Initialise la combo des formes sociétaires
				TypeDenominationLookupModule.LookupEvents[FilterView.ValueLookupProperty].Initialize += Lookup_FormeSocietaireInitialize;
			}
			else
			{
				// On passe la fenêtre en interdit
				IsCriticalState = true;
			}
		}

		/// <summary>
		/// Lets the rules class set the lookup parameters when the forme sociétaire value lookup
		/// starts.
		/// </summary>
		private void Lookup_FormeSocietaireInitialize(object sender, InitializeLookupModuleEventArgs<TypeDenominationParams> e)
		{
			FiltreEvolueComptaUIRules.InitialiserLookupFormeSocietaire(e.Params);
		}

		/// <summary>
		/// Enters edit mode only if it is not already active, then increments the counter; each
		/// call changes the value (0, then 1, then 2), so the container always sees a change.
		/// </summary>
		private void ActiverBoutonOk()
		{
			if (!IsEditing)
			{
				this.BeginEdit();
			}
			FiltreAvanceModifie++;
		}

		private void FilterElementViewInstanceProperty_Delete(object sender,  EntityInstancePropertyBaseEventArgs<FilterElement, FilterElementView> e)
		{
			ActiverBoutonOk();
		}

		private void FilterElementViewInstanceProperty_Edit(object sender, EntityInstancePropertyBaseEventArgs<FilterElement, FilterElementView> e)
		{
			ActiverBoutonOk();
		}

		/// <summary>
		/// Pour forcer le conteneur principal à activer le bouton Ok
		/// </summary>
		/// <returns>int ne pas modifier</returns>
		public int FiltreAvanceModifie
		{
			get { return GetValue(FiltreAvanceModifieProperty); }
			set { SetValue(FiltreAvanceModifieProperty, value); }
		}

		/// <summary>
		/// Propriété retournant la saisie utilisateur
		/// </summary>
		/// <returns>FiltreEvolueCompta</returns>
		public FiltreEvolueCompta SaisieUtilisateur
		{
			get { return _saisieUtilisateur; }
		}

		/// <summary>
		/// A null context leaves the window without any entity or filter initialisation.
		/// </summary>
		public void InitialiserContexte(ContexteInformationFiltreEvolueCompta contexte)
		{
			if (contexte != null)
			{
				// Every call builds a new entity with a new Guid key.
				FiltreEvolueComptaUI uiFilterEvolue = new FiltreEvolueComptaUI() { Key = Guid.NewGuid() };
				uiFilterEvolue.EstBlocFormuleVisible = contexte.Parametre.EstAffichageFormule;

				List<FilterElement> filterElement;

				if (contexte.Parametre.ValeursParDefautSaisie != null)
				{
					uiFilterEvolue.PossedeAssistant = contexte.Parametre.ValeursParDefautSaisie.PossedeAssistant;
					uiFilterEvolue.PossedeFormule = contexte.Parametre.ValeursParDefautSaisie.PossedeFormule;
					uiFilterEvolue.Operateur = contexte.Parametre.ValeursParDefautSaisie.OperateurAssistantFormule;
					uiFilterEvolue.Formule = contexte.Parametre.ValeursParDefautSaisie.FormuleCondition;

					if (contexte.Parametre.ValeursParDefautSaisie.AssistantCondition != null)
					{
						filterElement = contexte.Parametre.ValeursParDefautSaisie.AssistantCondition;
					}
					else
					{
						filterElement = new List<FilterElement>();
					}

					// A deep copy, so SaisieUtilisateur returns the defaults even if the user
					// never saves, without sharing the caller's object.
					this._saisieUtilisateur = CloneableManager.DeepCopy<FiltreEvolueCompta>(contexte.Parametre.ValeursParDefautSaisie);
				}
				else
				{
					// With no defaults, the assistant is on, the operator is And and the list is
					// empty; PossedeFormule and Formule keep their default values.
					uiFilterEvolue.PossedeAssistant = true;
					uiFilterEvolue.Operateur = Operator.And;
					filterElement = new List<FilterElement>();
				}

				// The entity is set before the window right and before the filter is initialised.
				CurrentEntity = uiFilterEvolue;

				if (contexte.Parametre.EstModeConsultation)
				{
					FenetreDroit = RightType.ReadOnly;
				}
				else
				{
					FenetreDroit = RightType.Update;
				}

				// filterElement is never null at this point, as both branches assign it.
				InitialiserModuleFiltreEvolueCompta(filterElement, contexte.Parametre.EstAutresChampsVisible, contexte.Parametre.EstNiveauCollaborateurInterdit, contexte.Parametre.ProposerDonneesParametrees);
			}
		}

		/// <summary>
		/// Propriété de gestion du droit de la fenêtre
		/// </summary>
		/// <returns>Right</returns>
		public RightType FenetreDroit
		{
			get { return GetValue(FenetreDroitProperty); }
			set { SetValue(FenetreDroitProperty, value); }
		}
	}
}
