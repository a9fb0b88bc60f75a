/*
 * Drives a form that creates or edits an automatic label and its ordered list of complementary
 * labels, with distinct behaviour for ParametrageCritere, TransfertCritere and every other mode
 * given by the ParamCreationLibelleAutomatiqueUI passed to Initialise. Initialise stores that
 * parameter, adds a new item through the Manager, then sets the title, rights and panel
 * visibilities, while the SetDefaultValues handler copies any source label into the new entity.
 * Lookups for accounts, journals, operation types and categories are filtered by the current
 * item's domain and dossier and by the stored exercise id. On validation and on save,
 * RecupLibelleFinal keeps only the active fields; saving then either calls the label service or
 * hands the result to the caller's UpdateDataHandler. Move-up and move-down commands and the add,
 * insert and delete handlers keep the NoOrdre numbering of complementary labels in step with the
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CreationLibelleAutomatique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace  Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Interaction logic for CreationLibelleAutomatiqueModule.
    /// </summary>
    public class CreationLibelleAutomatiqueModule : UIItemModule<LibelleAutomatiqueUI, LibelleAutomatiqueUIView,
                                                                         CreationLibelleAutomatiqueModuleManager>
    {
        /// <summary>
        /// Cache behind DossierCourant. It stays null until a load through DossierDataProvider
        /// succeeds, so a failed load is retried on the next read.
        /// </summary>
        private Dossier _dossierCourant;
        
        /// <summary>
        /// Gets the dossier data provider.
        /// </summary>
        protected DossierDataProvider DossierDataProvider
        {
            get
            {
                // Resolved through InstanceFor with the provider's Description on every access;
                // the getter keeps no reference of its own.
                return InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
            }
        }
        
        /// <summary>
        /// Gets the description of the <see cref="CreationLibelleAutomatiqueModule"/> module.
        /// </summary>
        public static readonly IObjectDescription<CreationLibelleAutomatiqueModule> Description
             = new ObjectDescription<CreationLibelleAutomatiqueModule>(ObjectScope.Context);

        /// <summary>
        /// Built once, when the type is first initialized, from the default context's domain and
        /// dossier ids as they are at that moment. Manager_SaveExecuted passes this same instance
        /// to InvaliderCache after a successful save, so the invalidated query matches the one
        /// other code reads through QueryDossierCourant.
        /// </summary>
        private static readonly LibelleAutomatiqueQuery _queryDossierCourant = new LibelleAutomatiqueQuery
                                                                               {
                                                                                   DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine
                                                                                 , DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
                                                                                 , ChargeEtalon = true
                                                                               };

        /// <summary>
        /// Gets the query of the current dossier.
        /// </summary>
        public static LibelleAutomatiqueQuery QueryDossierCourant
        {
            get { return _queryDossierCourant; }
        }

        
        protected Dossier DossierCourant
        {
            get { 
                // Lazy load. The dossier id comes from the context attached to this module through
                // GetContext(this), whereas saving and the DonnerDossierId fallback use
                // DefaultContext.
                if (_dossierCourant == null)
                {
                    BusinessResult<Dossier> dossierResult = DossierDataProvider.ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);
                    if (dossierResult.IsSuccess)
                    {
                        _dossierCourant = dossierResult.Value;
                    }
                }
                // Returns null while no load has succeeded. Callers such as LongueurCompte and
                // Initialise test for null before using the dossier.
                return _dossierCourant; 
            }
        }

        ///<summary>
        ///  à partir d'un dossier, retourner la longueur des comptes
        /// </summary>
        public int LongueurCompte
        {
             get
             {
                 // Example: a loaded dossier whose DossierParam.LongueurCompte is 8 gives 8. If
                 // the dossier could not be loaded, DossierRules.LongueurCompteParDefaut is
                 // returned instead.
                 if (DossierCourant != null)
                 {
                     return DossierCourant.DossierParam.LongueurCompte;
                 }
                 return DossierRules.LongueurCompteParDefaut;
             }
        }


        /// <summary>
        /// Cached accounting mode of the enterprise. It is null until a lookup succeeds with a
        /// non-null enterprise, and Initialise treats null as a reason to show both account panels.
        /// </summary>
        private ModeTenueComptabilite? _typeComptabilite;
        protected ModeTenueComptabilite? TypeComptabilite
        {
            get
            {
                // Each read while the cache is empty creates a new
                // FournisseurDonneesInitDossierClient and queries the enterprise by the context's
                // IdEntreprise. On a failed result or a null enterprise nothing is cached and null
                // is returned, so the query runs again on the next read.
                if (!_typeComptabilite.HasValue)
                {
                    GestionEntreprises.GestionDossiers.InitialisationDossiers.FournisseurDonneesInitDossierClient fournisseur = new GestionEntreprises.GestionDossiers.InitialisationDossiers.FournisseurDonneesInitDossierClient();
                    Guid idEntreprise = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdEntreprise;
                    BusinessResult<CFGIP.General.Tiers.Entreprise> resultatEntreprise = fournisseur.DonnerEntreprise(idEntreprise);

                    if (resultatEntreprise.IsSuccess && resultatEntreprise.Value != null)
                    {
                        // Only the ModeTenueComptabiliteId from the enterprise's accounting
                        // information is kept.
                        _typeComptabilite = resultatEntreprise.Value.Description.InformationsComptables.ModeTenueComptabiliteId;
                    }
                }
                return _typeComptabilite;
            }
        }

        /// <summary>
        /// Exercise filter handed to the account and journal lookups. Initialise assigns it only
        /// when its parameter carries a non-empty ExerciceId.
        /// </summary>
        private Guid _exerciceId;
        /// <summary>
        /// Parameter received by Initialise. SetDefaultValues skips all work while this is null.
        /// RecupLibelleFinal and Manager_SaveExecuted read ModeUtilisationForm from it to choose
        /// what to keep and where to save.
        /// </summary>
        private ParamCreationLibelleAutomatiqueUI _parametreLibelleAutomatiqueUI;

        #region constructeurs, intitalisation et validation

        /// <summary>
        /// Constructor CreationLibelleAutomatiqueModule.
        /// </summary>
        public CreationLibelleAutomatiqueModule()
        {
            // Handlers are attached in the constructor to the view descriptors and lookup event
            // tables. They cover save, default values and validation for the label, add, insert,
            // delete and default values for complementary labels, and lookup initialisation for
            // operation types and categories.
            Manager.SaveExecuted += Manager_SaveExecuted;
            LibelleAutomatiqueUIView.LibelleAutomatiqueUIViewInstance.SetDefaultValues += LibelleAutomatiqueUIViewInstance_SetDefaultValues;
            LibelleAutomatiqueUIView.LibelleAutomatiqueUIViewInstance.Validating += LibelleAutomatiqueUIViewInstance_Validating;
            LibelleAutomatiqueUIView.LibellesComplementairesProperty.AddItem += LibellesComplementairesProperty_AddItem;
            LibelleAutomatiqueUIView.LibellesComplementairesProperty.InsertItem += LibellesComplementairesProperty_InsertItem;
            LibelleAutomatiqueUIView.LibellesComplementairesProperty.DeleteItems += LibellesComplementairesProperty_DeleteItems;

            LibelleComplementaireView.LibelleComplementaireViewInstance.SetDefaultValues += LibelleComplementaireViewInstance_SetDefaultValues;
            // The two operation-type fields get different handlers: CodeOperation is limited to
            // the CREO and CPRO formats, and CodeOperationSEPA to SEPA.
            TypeOperationLookupModule.LookupEvents[LibelleAutomatiqueUIView.CodeOperationProperty].Initialize += CreationLibelleAutomatiqueModule_Initialize;
            TypeOperationLookupModule.LookupEvents[LibelleAutomatiqueUIView.CodeOperationSEPAProperty].Initialize += CreationLibelleAutomatiqueModuleSEPA_Initialize;
            // The detected-category and fed-category fields share one handler and therefore the
            // same filters.
            CategorieLookupModule.LookupEvents[LibelleAutomatiqueUIView.CategorieDetecteeIdProperty].Initialize += CategorieLookupModule_Initialize;
            CategorieLookupModule.LookupEvents[LibelleAutomatiqueUIView.CategorieAlimenteeIdProperty].Initialize += CategorieLookupModule_Initialize;
        }

        /// <summary>
        /// Methode is called on initialization.
        /// </summary>
        public override void OnInitialized()
        {
            // The account and journal range lookups are wired after base.OnInitialized, unlike the
            // lookups wired in the constructor. All three account fields share
            // LookupEventsManager_Initialize.
            base.OnInitialized();

            //Lookup qui gère l'intervalle des comptes --
            CompteIntervalleLookupModule.LookupEvents[LibelleAutomatiqueUIView.CodeCptTresorerieProperty].Initialize += LookupEventsManager_Initialize;
            CompteIntervalleLookupModule.LookupEvents[LibelleAutomatiqueUIView.CodeCptAutresJournauxProperty].Initialize += LookupEventsManager_Initialize;
            CompteIntervalleLookupModule.LookupEvents[LibelleAutomatiqueUIView.CompteEngagementProperty].Initialize += LookupEventsManager_Initialize;

            //Lookup qui gère l'intervalle des journaux --
            JournalIntervalleLookupModule.LookupEvents[LibelleAutomatiqueUIView.CodeJournalProperty].Initialize += JournalIntervalleLookupModule_Initialize;
   
        }
        

        #endregion

        #region validations

        /// <summary>
        /// Méthode de validation des entitées.
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void LibelleAutomatiqueUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LibelleAutomatiqueUI, LibelleAutomatiqueUIView> e)
        {
            // Validation checks the same filtered copy that will be saved, built by
            // RecupLibelleFinal from UpdatingEntity. Outside ParametrageCritere mode, fields whose
            // Est...Actif flag is off therefore take no part. The rule errors are merged into the
            // event's BusinessResult rather than replacing it.
            BusinessResult resultatControleUI = LibelleAutomatiqueRules.ControlerLibelleAutomatique(RecupLibelleFinal(e.EntityView.UpdatingEntity), true);
            e.BusinessResult.Merge(resultatControleUI);
        }
        #endregion

        #region évènements sur la vue

        /// <summary>
        /// Initialisation des entités.
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void LibelleAutomatiqueUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleAutomatiqueUI, LibelleAutomatiqueUIView> e)
        {
            // Recording is allowed by default. While a parameter is set there are three cases. A
            // source label exists: it is copied into the new entity, and recording is disabled
            // only in ParametrageCritere mode. There is no source in ParametrageCritere mode:
            // recognition-criterion defaults are applied and recording stays allowed. There is no
            // source in another mode: the entity keeps its defaults. With no parameter,
            // IsRecordable is left untouched.
            Boolean estAccessibleSansModeEdition = true;
            if (_parametreLibelleAutomatiqueUI != null)
            {
                //Cas d'une modification d'un libellé
                LibelleAutomatiqueUI entity = _parametreLibelleAutomatiqueUI.LibelleAutomatique;
                if (entity != null)
                {
                    // The copy is done field by field by InitialiseNewEntity, which also depends
                    // on the panel visibilities current at this moment.
                    InitialiseNewEntity(e.NewEntity, entity);

                    // Editing an existing label as a recognition criterion makes the new entity
                    // not recordable.
                    if (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere)
                    {
                        estAccessibleSansModeEdition = false;
                    }
                }
                //Cas d'une création d'un critère en plus d'un libellé
                else if (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere)
                {
                    // A new criterion is flagged as a recognition criterion and not usable in
                    // entry. Its SensSaisie is set to Interdit and its type to ArticleFacture.
                    e.NewEntity.EstCritereReconnaissance = true;
                    e.NewEntity.EstLibelleSaisie = false;
                    e.NewEntity.SensSaisie = TypeSoldeLibAuto.Interdit;
                    e.NewEntity.TypeLibelle = TypeLibelleAuto.ArticleFacture;
                }

                e.IsRecordable = estAccessibleSansModeEdition;
            }
        }

        #endregion

        #region évènements sur le module (sur suite à des actions utilisateur sur le Manager)

        /// <summary>
        /// Méthode pour executer les actions lors de l'enregistrement.
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The object to save is the current entity filtered by RecupLibelleFinal and then
            // mapped to the business type. That mapping takes the domain and dossier from
            // DefaultContext.
            LibelleAutomatique libelleLibelleAutomatique = TransformeLibelleUIEnLibelle(RecupLibelleFinal(CurrentEntity));

            // Dans le cadre d'une modification d'un libellé automatique
            if (_parametreLibelleAutomatiqueUI.ModeUtilisationForm != ModeCreationLibelleAutomatique.ParametrageCritere)
            {
                // Every mode other than ParametrageCritere persists directly through
                // ILibelleAutomatiqueService for the default context's dossier.
                // CheckBusinessResult decides whether the save is reported as successful.
                BusinessResult result = ServiceProviderHelper<ILibelleAutomatiqueService>.Instance.EnregistrerLibelleAutomatique(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, libelleLibelleAutomatique);
                if (CheckBusinessResult(result))
                {
                    e.Success = true;
                    // After a successful save, the cached label list for QueryDossierCourant is
                    // invalidated so later reads fetch it again.
                    InstanceFor<LibelleAutomatiqueDataProvider>(LibelleAutomatiqueDataProvider.Description).InvaliderCache(QueryDossierCourant);
                }
            }
            else // Dans le cadre d'une création depuis la saisie.
            {
                // ParametrageCritere mode does not persist here. The label goes to the caller's
                // UpdateDataHandler, and e.Success is set only when the handler's result passes
                // CheckBusinessResult. With no handler, e.Success is left unchanged.
                if (_parametreLibelleAutomatiqueUI.UpdateDataHandler != null)
                {
                    BusinessResult result = (_parametreLibelleAutomatiqueUI.UpdateDataHandler(libelleLibelleAutomatique));
                    if (CheckBusinessResult(result))
                    {
                        e.Success = true;
                       
                    }
                }
            }
        }
        #endregion

        #region événements sur le filtre

        /// <summary>
        /// Retourne l'id du domaine de CurrentItem.
        /// </summary>
        private int? DonnerDomaineId
        {
            get
            {
                // Null when there is no current item; the lookups then receive a null DomaineId.
                return CurrentItem == null ? (int?)null : CurrentItem.Entity.DomaineId;
            }
        }

        /// <summary>
        /// Retourne l'id du dossier de CurrentItem si il existe sinon le dossier de l'application.
        /// </summary>
        private Guid DonnerDossierId
        {
            get
            {
                // Falls back to the default context's dossier when there is no current item, no
                // entity, or a null or empty DossierId, so this getter always yields a Guid.
                return CurrentItem != null && CurrentItem.Entity != null && !GuidHelper.IsNullOrEmpty(CurrentItem.Entity.DossierId)
                           ? CurrentItem.Entity.DossierId.Value
                           : UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            }
        }
        #endregion

        #region Evenements Lookups
        /// <summary>
        /// Initialize correctly the lookup loultop
        /// </summary>
        /// <param name="sender">Tatget of the event.</param>
        /// <param name="e">La classe des arguments de l'evenement.</param>
        void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            //Pre-Paramètrages des lookups
            e.Params.Filtres.FiltreCompte.DomaineId = DonnerDomaineId;
            // The treasury, other-journals and commitment account lookups are scoped to the
            // current domain and dossier (DomaineId is set just above) and to the stored exercise.
            // The flags allow entering codes that do not exist and allow automatic and manual
            // creation, with ActiverGestionEtalon turned on.
            e.Params.Filtres.FiltreCompte.DossierId = DonnerDossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = _exerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationManuelle = true;
        }
        
        /// <summary>
        /// Initialisation de la list des journaux.
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void JournalIntervalleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // The journal lookup gets the same exercise, dossier and domain scope as the account
            // lookups, with nonexistent codes and automatic creation allowed. Unlike the account
            // lookups, no manual-creation flag is set here.
            e.Params.Filtres.ExerciceId = _exerciceId;
            e.Params.Filtres.DossierId = DonnerDossierId;
            e.Params.Filtres.DomaineId = DonnerDomaineId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseSaisieInexistant = true;
        }

        /// <summary>
        /// Ajoute les filtres pour le format SEPA a l'opération du relevé bancaire
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void CreationLibelleAutomatiqueModuleSEPA_Initialize(object sender, InitializeLookupModuleEventArgs<TypeOperationLookupParam> e)
        {
            // Replaces the format list so the SEPA operation-code lookup is limited to the SEPA
            // format.
            e.Params.ListeTypeFormat = new List<TypeFormatReleveBancaire> { TypeFormatReleveBancaire.SEPA };
        }
        /// <summary>
        /// Ajoute les filtres pour le format classique (CREO,CPRO) a l'opération du relevé bancaire
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void CreationLibelleAutomatiqueModule_Initialize(object sender, InitializeLookupModuleEventArgs<TypeOperationLookupParam> e)
        {
            // The non-SEPA operation code gets a format list of CREO and CPRO.
            e.Params.ListeTypeFormat = new List<TypeFormatReleveBancaire> { TypeFormatReleveBancaire.CREO, TypeFormatReleveBancaire.CPRO };
        }

        /// <summary>
        /// Ajoute les filtres pour les lookup des catégories.
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void CategorieLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            // Used by both category fields. Scoped to the current domain and dossier, with
            // EstCategorieConsultation false and EstCategorieReleveBancaire true. Unknown codes
            // are refused, but automatic creation is allowed.
            e.Params.DomaineId = DonnerDomaineId;
            e.Params.DossierId = DonnerDossierId;
            e.Params.EstCategorieConsultation = false;
            e.Params.EstCategorieReleveBancaire = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        #endregion

        #region Evenements sur les libellés complémentaires

        /// <summary>
        /// Methode appelée lors de l'ajout d'un libelle complementaire. 
        /// </summary>
        /// <param name="sender"> Emetteur de l'evenement. </param>
        /// <param name="e"> La classe des arguments de l'evenement. </param>
        void LibellesComplementairesProperty_AddItem(object sender, AddItemEventArgs<LibelleComplementaireView> e)
        {
            // Adding and inserting both go through AjouterLibelleComplementaire, which numbers the
            // new row from its index and shifts the following rows.
            AjouterLibelleComplementaire(e.NewItem, e.Index);
        }

        /// <summary>
        /// Methode appelée lors de l'insertion d'un libelle complementaire. 
        /// </summary>
        /// <param name="sender"> Emetteur de l'evenement. </param>
        /// <param name="e"> La classe des arguments de l'evenement. </param>
        void LibellesComplementairesProperty_InsertItem(object sender, InsertItemEventArgs<LibelleComplementaireView> e)
        {
            AjouterLibelleComplementaire(e.NewItem, e.Index);
        }

        /// <summary>
        /// Methode appelée lors de la suppression d'un libelle complementaire. 
        /// </summary>
        /// <param name="sender"> Emetteur de l'evenement. </param>
        /// <param name="e"> La classe des arguments de l'evenement. </param>
        void LibellesComplementairesProperty_DeleteItems(object sender, DeleteItemsEventArgs<LibelleComplementaireView> e)
        {
            // On delete, rows numbered from the NoOrdre of the list's current item upward are
            // renumbered down by one, skipping the first deleted item's id. Example: orders 1, 2,
            // 3 with row 2 current and deleted leave the remaining rows at 1 and 2. Nothing is
            // renumbered when no row is current.
            if (CurrentItem != null && CurrentItem.LibellesComplementaires.CurrentItem != null)
            {
                DeplacerNoOrdreLibelleCompl(CurrentItem.LibellesComplementaires.CurrentItem.NoOrdre.Value, e.DeleteItems[0].Id, false);
            }
        }

        /// <summary>
        /// Méthode de création d'un nouveau libelle complementaire.
        /// </summary>
        /// <param name="sender"> variable contenant l'evenement </param>
        /// <param name="e"> Parametre de l'evenement. </param>
        void LibelleComplementaireViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleComplementaire, LibelleComplementaireView> e)
        {
            // Links each new complementary label to the label being edited through its Id, so
            // CurrentItem must exist whenever a row is created.
            e.NewEntity.LibelleAutomatiqueId = CurrentItem.Id;
        }
        #endregion

        #region commandes

        #region MonterLibellNumCommand

        /// <summary>
        /// Monter un libelle complementaire.
        /// </summary>
        [DependOn("CurrentItem.LibellesComplementaires.CurrentPosition")]
        [DependOn("CurrentItem.LibellesComplementaires.CurrentItem.NoOrdre")]
        public ViewCommand MonterLibelleComplCommand
        {
            // The DependOn attributes name the paths the command depends on: the selected row and
            // its NoOrdre.
            get { return GetValue(MonterLibelleComplCommandProperty); }
        }

        /// <summary>
        /// Registers the move-up command under the name MonterLibelleComplCommand with its static
        /// Execute and CanExecute handlers.
        /// </summary>
        public static readonly ViewCommandProperty<CreationLibelleAutomatiqueModule> MonterLibelleComplCommandProperty
     = new ViewCommandProperty<CreationLibelleAutomatiqueModule>("MonterLibelleComplCommand",
                                                         MonterLibelleComplCommandProperty_Execute
                                                       , MonterLibelleComplCommandProperty_CanExecute
                                                       );

        static void MonterLibelleComplCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<CreationLibelleAutomatiqueModule> e)
        {
            // Enabled only for a selected row whose NoOrdre is above 1. A null NoOrdre compares as
            // false and disables the command too. Example: with rows 1 to 3, row 1 cannot move up,
            // while rows 2 and 3 can.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.LibellesComplementaires != null
                           && e.EntityView.CurrentItem.LibellesComplementaires.CurrentItem != null &&
                           e.EntityView.CurrentItem.LibellesComplementaires.CurrentItem.NoOrdre > 1;
        }

        static void MonterLibelleComplCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CreationLibelleAutomatiqueModule> e)
        {
            // Works on the list's current row; CanExecute has already ensured it exists.
            LibelleComplementaireView elementCourant = e.EntityView.CurrentItem.LibellesComplementaires.CurrentItem;

            // The current row must validate first. If it does not, nothing is swapped or
            // re-sorted.
            if (elementCourant.Validate(CultureInfo.CurrentCulture))
            {
                //on recherche l'élément précédent à inverser
                LibelleComplementaireView elementAInverser = e.EntityView.CurrentItem.LibellesComplementaires.FirstOrDefault(element=>element.NoOrdre==elementCourant.NoOrdre - 1);

                // The row just above is the one numbered NoOrdre - 1. Example: current 3 and
                // neighbour 2 become 2 and 3. If no row has that number, the orders stay as they
                // are.
                if (elementAInverser != null)
               {
                   InverserLibelles(elementCourant, elementAInverser);
               }
                //on tri
                e.EntityView.CurrentItem.LibellesComplementaires.SortDescriptions.Clear();
                // Clearing the sort descriptions and adding the ascending NoOrdre sort again
                // re-applies the sort, so the view reflects the swapped numbers.
                e.EntityView.CurrentItem.LibellesComplementaires.SortDescriptions.Add(new SortDescription("NoOrdre", ListSortDirection.Ascending));
            }
        }
        #endregion

        #region DescendreLibellNumCommand

        /// <summary>
        /// Descendre un libelle complementaire.
        /// </summary>
        [DependOn("CurrentItem.LibellesComplementaires.CurrentPosition")]
        [DependOn("CurrentItem.LibellesComplementaires.CurrentItem.NoOrdre")]
        public ViewCommand DescendreLibelleComplCommand
        {
            // Same dependencies as the move-up command: the selected row and its NoOrdre.
            get { return GetValue(DescendreLibelleComplCommandProperty); }
        }

        public static readonly ViewCommandProperty<CreationLibelleAutomatiqueModule> DescendreLibelleComplCommandProperty
     = new ViewCommandProperty<CreationLibelleAutomatiqueModule>("DescendreLibelleComplCommand",
                                                         DescendreLibelleComplCommandProperty_Execute
                                                       , DescendreLibelleComplCommandProperty_CanExecute
                                                       );

        static void DescendreLibelleComplCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<CreationLibelleAutomatiqueModule> e)
        {
            // Enabled only while the selected row's NoOrdre is below the row count, which assumes
            // numbering runs from 1 to Count. Example: with 3 rows, rows 1 and 2 can move down and
            // row 3 cannot.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.LibellesComplementaires != null
                           && e.EntityView.CurrentItem.LibellesComplementaires.CurrentItem != null
                           && e.EntityView.CurrentItem.LibellesComplementaires.CurrentItem.NoOrdre < e.EntityView.CurrentItem.LibellesComplementaires.Count;
        }

        static void DescendreLibelleComplCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CreationLibelleAutomatiqueModule> e)
        {
            LibelleComplementaireView elementCourant = e.EntityView.CurrentItem.LibellesComplementaires.CurrentItem;
            // Mirror of the move-up command. It validates the current row, swaps it with the row
            // numbered NoOrdre + 1 if one exists, then re-applies the ascending sort.
            if (elementCourant.Validate(CultureInfo.CurrentCulture))
            {
                //on recherche l'élément suivant à inverser
                LibelleComplementaireView elementAInverser = e.EntityView.CurrentItem.LibellesComplementaires.FirstOrDefault(element=>element.NoOrdre == elementCourant.NoOrdre + 1);

                if (elementAInverser != null)
                {
                    // Example: current 2 and the row numbered 3 end as 3 and 2.
                    InverserLibelles(elementCourant, elementAInverser);
                }
                //on tri
                e.EntityView.CurrentItem.LibellesComplementaires.SortDescriptions.Clear();
                e.EntityView.CurrentItem.LibellesComplementaires.SortDescriptions.Add(new SortDescription("NoOrdre", ListSortDirection.Ascending));
            }
        }

        #endregion

        #endregion

        #region Methodes
        /// <summary>
        /// On recupére le libelle automatique final pour l'enregistrment (suppresion des valeurs non renseignées)
        /// </summary>
        /// <param name="currentEntity">Entitée UI de libelle automatique</param>
        /// <returns>Entitée UI modifiée.</returns>
        private LibelleAutomatiqueUI RecupLibelleFinal(LibelleAutomatiqueUI currentEntity)
        {
            // Builds a new entity rather than editing the one on screen, so the form keeps
            // everything the user typed. Fields that are not copied keep the defaults of a new
            // LibelleAutomatiqueUI.
            LibelleAutomatiqueUI libelleEnregistrer = new LibelleAutomatiqueUI();

            // The Id and the two role flags are always copied. DomaineId and DossierId are not
            // copied; TransformeLibelleUIEnLibelle sets them from the default context.
            libelleEnregistrer.Id = currentEntity.Id;
            libelleEnregistrer.EstCritereReconnaissance = currentEntity.EstCritereReconnaissance;
            libelleEnregistrer.EstLibelleSaisie = currentEntity.EstLibelleSaisie;

            //Libellé de pièce
            if (!String.IsNullOrEmpty(currentEntity.LibellePiece))
            {
                // The piece label is trimmed. Null or empty values pass through unchanged.
                libelleEnregistrer.LibellePiece = currentEntity.LibellePiece.Trim();
            }
            else
            {
                libelleEnregistrer.LibellePiece = currentEntity.LibellePiece;
            }


            //Libellé de reconnaissance
            bool estLibReconnaissanceActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstLibReconnaissanceActif);
            // Every criterion below follows one rule: in ParametrageCritere mode the field is
            // always kept, otherwise only when its Est...Actif flag is set. Example: outside that
            // mode, a MontantMaxi of 500 with EstMontantMaxiActif false is dropped. The
            // recognition label is also trimmed and is skipped when null.
            if (estLibReconnaissanceActif && currentEntity.LibelleReconnaissance != null)
            {
                libelleEnregistrer.LibelleReconnaissance = currentEntity.LibelleReconnaissance.Trim();
            }

            //Code operation
            bool estCodeOperationActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCodeOperationActif);
            if (estCodeOperationActif)
            {
                libelleEnregistrer.CodeOperation = currentEntity.CodeOperation;
            }

            // Code Operation SEPA
            bool estCodeOperationSEPAActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCodeOperationSEPAActif);
            if (estCodeOperationSEPAActif)
            {
                libelleEnregistrer.CodeOperationSEPA = currentEntity.CodeOperationSEPA;
            }

            //Code Etablissement
            bool estCodeEtablissementActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCodeEtablissementActif);
            if (estCodeEtablissementActif)
            {
                libelleEnregistrer.CodeEtablissement = currentEntity.CodeEtablissement;
            }

            //Numero opération            
            bool estNumeroOperationActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstNumeroOperationActif);
            if (estNumeroOperationActif)
            {
                libelleEnregistrer.NumeroOperation = currentEntity.NumeroOperation;
            }

            //Sens Saisie
            bool estSensSaisieActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstSensSaisieActif);
            if (estSensSaisieActif)
            {
                libelleEnregistrer.SensSaisie = currentEntity.SensSaisie;
            }

            //Montant Maxi
            bool estMontantMaxiActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstMontantMaxiActif);
            if (estMontantMaxiActif)
            {
                libelleEnregistrer.MontantMaxi = currentEntity.MontantMaxi;
            }

            //Montant Mini
            bool estMontantMiniActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstMontantMiniActif);
            if (estMontantMiniActif)
            {
                libelleEnregistrer.MontantMini = currentEntity.MontantMini;
            }

            //Compte de tresorerie
            bool estCptTresorieActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCodeCptTresorerieActif);
            if (estCptTresorieActif)
            {
                libelleEnregistrer.CodeCptTresorerie = currentEntity.CodeCptTresorerie;
            }

            //Numero compte autres journaux
            bool estCptAutresJournauxActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCodeCptAutresJournauxActif);
            if (estCptAutresJournauxActif)
            {
                libelleEnregistrer.CodeCptAutresJournaux = currentEntity.CodeCptAutresJournaux;
            }

            //Libelle mouvement
            bool estLibelleMouvementJournal = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstLibMouvementActif);
            if (estLibelleMouvementJournal)
            {
                libelleEnregistrer.LibelleMouvement = currentEntity.LibelleMouvement;
            }

            //Numéro mouvement
            bool estNumeroMouvementActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstNumeroMouvementActif);
            if (estNumeroMouvementActif)
            {
                libelleEnregistrer.NumeroMouvement = currentEntity.NumeroMouvement;
            }
            // The comment-feeding flag is copied whatever the mode or the activation flags.
            libelleEnregistrer.EstAlimentationCommentaireEcritureActif = currentEntity.EstAlimentationCommentaireEcritureActif;
            // Catégorie détectée
            bool estCategorieDetecteeIdActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCategorieDetecteeIdActif);
            if (estCategorieDetecteeIdActif)
            {
                libelleEnregistrer.CategorieDetecteeId = currentEntity.CategorieDetecteeId;
            }
            // Catégorie alimentée
            bool estCategorieAlimenteeIdActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCategorieAlimenteeIdActif);
            if (estCategorieAlimenteeIdActif)
            {
                libelleEnregistrer.CategorieAlimenteeId = currentEntity.CategorieAlimenteeId;
            }

            // Compte engagement
            bool estCompteEngagementActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCompteEngagementActif);
            if (estCompteEngagementActif)
            {
                libelleEnregistrer.CompteEngagement = currentEntity.CompteEngagement;
            }

            // Type libellé
            bool estTypeLibelleActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstTypeLibelleActif);
            if (estTypeLibelleActif)
            {
                libelleEnregistrer.TypeLibelle = currentEntity.TypeLibelle;
            }
            // Code journal
            bool estCodeJournalActif = (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere || currentEntity.EstCodeJournalActif);
            if (estCodeJournalActif)
            {
                libelleEnregistrer.CodeJournal = currentEntity.CodeJournal;
            }

            //Liste des libellés complémentaires
            if (_parametreLibelleAutomatiqueUI.ModeUtilisationForm == ModeCreationLibelleAutomatique.ParametrageCritere && currentEntity.LibellesComplementaires != null)
            {
                // Complementary labels are kept only in ParametrageCritere mode when the source
                // list is not null, each one passed through DupliquerLibelleComplementaire. In
                // other modes the list is not copied.
                libelleEnregistrer.LibellesComplementaires = new List<LibelleComplementaire>();
                foreach (LibelleComplementaire libelleComplEnCours in currentEntity.LibellesComplementaires)
                {
                    libelleEnregistrer.LibellesComplementaires.Add(LibelleComplementaireRules.DupliquerLibelleComplementaire(libelleComplEnCours));
                }
            }
            return libelleEnregistrer;
        }

        /// <summary>
        /// Transoformation d'une Entité UI de libelle en une entité de libelle.
        /// </summary>
        /// <param name="libelleATransformer">Entité UI de création de libelle.</param>
        /// <returns>Entité libelle en sortie.</returns>
        private static LibelleAutomatique TransformeLibelleUIEnLibelle(LibelleAutomatiqueUI libelleATransformer)
        {
            // A null input returns an empty LibelleAutomatique rather than null, so the save path
            // always has an object to send.
            LibelleAutomatique libelleATransmettre = new LibelleAutomatique();

            if (libelleATransformer != null)
            {
                // A null or empty Id is not copied, and the new object keeps its own Id.
                if (!GuidHelper.IsNullOrEmpty(libelleATransformer.Id))
                {
                    libelleATransmettre.Id = libelleATransformer.Id;
                }
                // Domain and dossier come from the default context, whatever the UI entity holds.
                libelleATransmettre.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
                libelleATransmettre.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                libelleATransmettre.EstCritereReconnaissance = libelleATransformer.EstCritereReconnaissance;
                libelleATransmettre.EstLibelleSaisie = libelleATransformer.EstLibelleSaisie;
                libelleATransmettre.LibellePiece = libelleATransformer.LibellePiece;
                libelleATransmettre.LibelleReconnaissance = libelleATransformer.LibelleReconnaissance;
                libelleATransmettre.CodeOperation = libelleATransformer.CodeOperation;
                libelleATransmettre.CodeOperationSEPA = libelleATransformer.CodeOperationSEPA;
                libelleATransmettre.CodeEtablissement = libelleATransformer.CodeEtablissement;
                libelleATransmettre.NumeroOperation = libelleATransformer.NumeroOperation;
                libelleATransmettre.SensSaisie = libelleATransformer.SensSaisie;
                libelleATransmettre.MontantMaxi = libelleATransformer.MontantMaxi;
                libelleATransmettre.MontantMini = libelleATransformer.MontantMini;
                libelleATransmettre.CodeCptTresorerie = libelleATransformer.CodeCptTresorerie;
                libelleATransmettre.CodeCptAutresJournaux = libelleATransformer.CodeCptAutresJournaux;
                libelleATransmettre.LibelleMouvement = libelleATransformer.LibelleMouvement;
                libelleATransmettre.NumeroMouvement = libelleATransformer.NumeroMouvement;
                // Two names differ between the types: EstAlimentationCommentaireEcritureActif maps
                // to AlimentationCommentaireEcri, and CompteEngagement maps to
                // CodeCompteEngagement.
                libelleATransmettre.AlimentationCommentaireEcri = libelleATransformer.EstAlimentationCommentaireEcritureActif;
                libelleATransmettre.CategorieDetecteeId = libelleATransformer.CategorieDetecteeId;
                libelleATransmettre.CategorieAlimenteeId = libelleATransformer.CategorieAlimenteeId;
                libelleATransmettre.CodeCompteEngagement = libelleATransformer.CompteEngagement;
                libelleATransmettre.TypeLibelle = libelleATransformer.TypeLibelle;
                libelleATransmettre.CodeJournal = libelleATransformer.CodeJournal;

                // Each complementary label is passed through DupliquerLibelleComplementaire into a
                // new list. A null list stays null on the business object.
                if (libelleATransformer.LibellesComplementaires != null)
                {
                    libelleATransmettre.LibellesComplementaires = new List<LibelleComplementaire>();

                    foreach (LibelleComplementaire libelleATransformerEnCours in libelleATransformer.LibellesComplementaires)
                    {
                        libelleATransmettre.LibellesComplementaires.Add(LibelleComplementaireRules.DupliquerLibelleComplementaire(libelleATransformerEnCours));
                    }
                }
            }

            return libelleATransmettre;
        }

        /// <summary>
        /// Initialisation du nouveau libellé.
        /// </summary>
        /// <param name="newEntityAInitialiser">Libellé à initialiser.</param>
        /// <param name="sourceInitialisation">Libellé soucre d'initialisation.</param>
        private void InitialiseNewEntity(LibelleAutomatiqueUI newEntityAInitialiser, LibelleAutomatiqueUI sourceInitialisation)
        {
            // Does nothing if either side is null. Otherwise copies identity, values and
            // activation flags from the source label into the freshly created entity.
            if (newEntityAInitialiser != null && sourceInitialisation != null)
            {
                newEntityAInitialiser.DomaineId = sourceInitialisation.DomaineId;
                newEntityAInitialiser.DossierId = sourceInitialisation.DossierId;
                newEntityAInitialiser.Id = sourceInitialisation.Id;
                newEntityAInitialiser.LibellePiece = sourceInitialisation.LibellePiece;
                newEntityAInitialiser.LibelleReconnaissance = sourceInitialisation.LibelleReconnaissance;
                newEntityAInitialiser.CodeOperation = sourceInitialisation.CodeOperation;
                newEntityAInitialiser.CodeOperationSEPA = sourceInitialisation.CodeOperationSEPA;
                newEntityAInitialiser.CodeEtablissement = sourceInitialisation.CodeEtablissement;
                newEntityAInitialiser.NumeroOperation = sourceInitialisation.NumeroOperation;
                newEntityAInitialiser.SensSaisie = sourceInitialisation.SensSaisie;
                newEntityAInitialiser.MontantMini = sourceInitialisation.MontantMini;
                newEntityAInitialiser.MontantMaxi = sourceInitialisation.MontantMaxi;
                // The treasury account and its flag are copied only while that panel is Visible,
                // as Initialise sets it from the dossier and the accounting mode. Otherwise the
                // new entity keeps its defaults for both.
                if (CptJournalTresorerieVisibility == Visibility.Visible)
                {
                    newEntityAInitialiser.CodeCptTresorerie = sourceInitialisation.CodeCptTresorerie;
                }
                newEntityAInitialiser.CodeCptAutresJournaux = sourceInitialisation.CodeCptAutresJournaux;
                newEntityAInitialiser.LibelleMouvement = sourceInitialisation.LibelleMouvement;
                newEntityAInitialiser.NumeroMouvement = sourceInitialisation.NumeroMouvement;
                // The piece label is switched on regardless of the source.
                newEntityAInitialiser.EstLibellePieceActif = true;
                newEntityAInitialiser.EstLibReconnaissanceActif = sourceInitialisation.EstLibReconnaissanceActif;
                newEntityAInitialiser.EstCodeOperationActif = sourceInitialisation.EstCodeOperationActif;
                newEntityAInitialiser.EstCodeOperationSEPAActif = sourceInitialisation.EstCodeOperationSEPAActif;
                newEntityAInitialiser.EstCodeEtablissementActif = sourceInitialisation.EstCodeEtablissementActif;
                newEntityAInitialiser.EstNumeroOperationActif = sourceInitialisation.EstNumeroOperationActif;
                newEntityAInitialiser.EstSensSaisieActif = sourceInitialisation.EstSensSaisieActif;
                newEntityAInitialiser.EstMontantMiniActif = sourceInitialisation.EstMontantMiniActif;
                newEntityAInitialiser.EstMontantMaxiActif = sourceInitialisation.EstMontantMaxiActif;
                if (CptJournalTresorerieVisibility == Visibility.Visible)
                {
                    newEntityAInitialiser.EstCodeCptTresorerieActif = sourceInitialisation.EstCodeCptTresorerieActif;
                }
                newEntityAInitialiser.EstCodeCptAutresJournauxActif = sourceInitialisation.EstCodeCptAutresJournauxActif;
                newEntityAInitialiser.EstLibMouvementActif = sourceInitialisation.EstLibMouvementActif;
                newEntityAInitialiser.EstNumeroMouvementActif = sourceInitialisation.EstNumeroMouvementActif;
                // This activation flag is filled from the source's AlimentationCommentaireEcriture
                // property, not from an Est...Actif counterpart.
                newEntityAInitialiser.EstAlimentationCommentaireEcritureActif = sourceInitialisation.AlimentationCommentaireEcriture;
                newEntityAInitialiser.EstCritereReconnaissance = sourceInitialisation.EstCritereReconnaissance;
                newEntityAInitialiser.EstLibelleSaisie = sourceInitialisation.EstLibelleSaisie;
                newEntityAInitialiser.CategorieDetecteeId = sourceInitialisation.CategorieDetecteeId;
                newEntityAInitialiser.EstCategorieDetecteeIdActif = sourceInitialisation.EstCategorieDetecteeIdActif;
                newEntityAInitialiser.CategorieAlimenteeId = sourceInitialisation.CategorieAlimenteeId;
                newEntityAInitialiser.EstCategorieAlimenteeIdActif = sourceInitialisation.EstCategorieAlimenteeIdActif;
                // The commitment account and its flag are copied only while the commitment panel
                // is Visible.
                if (CptComptaEngagementVisibility == Visibility.Visible)
                {
                    newEntityAInitialiser.CompteEngagement = sourceInitialisation.CompteEngagement;
                    newEntityAInitialiser.EstCompteEngagementActif = sourceInitialisation.EstCompteEngagementActif;
                }
                newEntityAInitialiser.TypeLibelle = sourceInitialisation.TypeLibelle;
                newEntityAInitialiser.EstTypeLibelleActif = sourceInitialisation.EstTypeLibelleActif;
                newEntityAInitialiser.CodeJournal = sourceInitialisation.CodeJournal;
                newEntityAInitialiser.EstCodeJournalActif = sourceInitialisation.EstCodeJournalActif;

                // Complementary labels are duplicated into a new list. A null source list leaves
                // the target's list as it was.
                if (sourceInitialisation.LibellesComplementaires != null)
                {
                    newEntityAInitialiser.LibellesComplementaires = new List<LibelleComplementaire>();

                    foreach (LibelleComplementaire LibelleComplementaireEnCours in sourceInitialisation.LibellesComplementaires)
                    {
                        newEntityAInitialiser.LibellesComplementaires.Add(LibelleComplementaireRules.DupliquerLibelleComplementaire(LibelleComplementaireEnCours));
                    }
                }
            }
        }

        /// <summary>
        /// Initialisation de l'autorisation d'afficher les titres et des composants de la vue en fonction du mode d'utilisation.
        /// </summary>
        /// <param name="modeUtilisation">Mode d'utilisation du formulaire : création, transfert critère, transfert de libellé.</param>
        private void InitialiseModeUtilisationForm(ModeCreationLibelleAutomatique modeUtilisation)
        {
            // Three branches set up the form: one for ParametrageCritere, one for
            // TransfertCritere, and one for any other mode. Criterion and comment-feeding rights
            // are ReadOnly in the first two and None otherwise. The fed-category panel follows
            // EstCategorieVisible in the first two and is collapsed otherwise.
            if (modeUtilisation == ModeCreationLibelleAutomatique.ParametrageCritere)
            {
                FormTitle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CreationLibelleAutomatiqueForm.FormTitleDefinitionCritereReconnaissance");
                CriteresReconnaissanceDroit = RightType.ReadOnly;
                AlimComEcritureDroit = RightType.ReadOnly;
                CptAutresJournauxVisibility = Visibility.Collapsed;
                // Selection checkboxes are hidden only in this mode, and complementary labels are
                // shown only in this mode.
                CochesSelectionVisibility = Visibility.Collapsed;
                CategorieAlimenteeVisibility = EstCategorieVisible;
                CocheUtilisationLibelleSaisieVisibility = Visibility.Visible;
                // The NoOrdre sort added next reads CurrentItem; Initialise calls this method
                // after Manager.Add().
                LibelleComplVisibility = Visibility.Visible;

                //Tri la vue des libelles complémentaires dans l'ordre croissant
                CurrentItem.LibellesComplementaires.SortDescriptions.Add(new SortDescription("NoOrdre", ListSortDirection.Ascending));
            }
            else if (modeUtilisation == ModeCreationLibelleAutomatique.TransfertCritere)
            {
                // Same rights and category behaviour as criterion setup, but with selection
                // checkboxes visible and the complementary-label panel collapsed.
                FormTitle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CreationLibelleAutomatiqueForm.FormTitleTransfertCritereReconnaissance");
                CriteresReconnaissanceDroit = RightType.ReadOnly;
                AlimComEcritureDroit = RightType.ReadOnly;
                CptAutresJournauxVisibility = Visibility.Collapsed;
                CochesSelectionVisibility = Visibility.Visible;
                CategorieAlimenteeVisibility = EstCategorieVisible;
                CocheUtilisationLibelleSaisieVisibility = Visibility.Visible;
                LibelleComplVisibility = Visibility.Collapsed;
            }
            else
            {
                // Fallback for any other mode: the other-journals account panel is shown,
                // criterion rights are None, and the category and usage-checkbox panels are
                // collapsed.
                FormTitle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CreationLibelleAutomatiqueForm.FormTitleTransfertLibelle");
                CriteresReconnaissanceDroit = RightType.None;
                AlimComEcritureDroit = RightType.None;
                CptAutresJournauxVisibility = Visibility.Visible;
                CochesSelectionVisibility = Visibility.Visible;
                CategorieAlimenteeVisibility = Visibility.Collapsed;
                CocheUtilisationLibelleSaisieVisibility = Visibility.Collapsed;
                LibelleComplVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Ajout du libellé complémentaire à sa position.
        /// </summary>
        /// <param name="libelleCompl">Libellé complémentaire à insérer.</param>
        /// <param name="indexAjout">Position où insérer le libellé complémentaire.</param>
        private void AjouterLibelleComplementaire(LibelleComplementaireView libelleCompl, int indexAjout)
        {
            // The index is zero-based and NoOrdre is one-based. Example: with rows 1, 2, 3, a row
            // inserted at index 1 gets NoOrdre 2. DeplacerNoOrdreLibelleCompl then lifts the old 2
            // and 3 to 3 and 4, skipping the new row by its Id.
            libelleCompl.NoOrdre = indexAjout + 1;
            DeplacerNoOrdreLibelleCompl(libelleCompl.NoOrdre.Value, libelleCompl.Id, true);
        }
        #endregion

        #region Methode Public
        /// <summary>
        /// Initialisation du moucle à partir des paramètres de la Form.
        /// </summary>
        /// <param name="parametre">Paramètres à utiliser pour l'initialisation.</param>
        public void Initialise(ParamCreationLibelleAutomatiqueUI parametre)
        {
            // Order matters: the parameter is stored before Manager.Add(), and SetDefaultValues
            // does nothing while it is null. A null parameter leaves the module untouched.
            if (parametre != null)
            {
                _parametreLibelleAutomatiqueUI = parametre;

                Manager.Add();

                // A missing exercise is reported through CheckBusinessResult and puts the module
                // in a critical state. The rest of the setup still runs, and _exerciceId keeps its
                // previous value.
                if (!GuidHelper.IsNullOrEmpty(parametre.ExerciceId))
                {
                    _exerciceId = parametre.ExerciceId;
                }
                else
                {
                    BusinessResult resultExercice = new BusinessResult();
                    resultExercice.AddError(BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.ExerciceIdRequis"));
                    CheckBusinessResult(resultExercice);
                    IsCriticalState = true;
                }

                InitialiseModeUtilisationForm(parametre.ModeUtilisationForm);
                // The treasury panel is shown when the dossier is an EstEtalon dossier, when the
                // accounting mode is unknown, or in Tresorerie mode. The commitment panel follows
                // the same rule with Engagement. Example: a dossier that is not EstEtalon, in
                // Engagement mode, hides treasury and shows commitment.
                CptJournalTresorerieVisibility = BoolToVisibility((DossierCourant != null && DossierCourant.EstEtalon) || !TypeComptabilite.HasValue || TypeComptabilite == ModeTenueComptabilite.Tresorerie);
                CptComptaEngagementVisibility = BoolToVisibility((DossierCourant != null && DossierCourant.EstEtalon) || !TypeComptabilite.HasValue || TypeComptabilite == ModeTenueComptabilite.Engagement);

                // Entry rights start as ReadOnly and become Update only when the source label has
                // a non-empty DossierId that differs from the default context's dossier. With no
                // source, or a source from the current dossier, they stay ReadOnly.
                DroitSaisie = RightType.ReadOnly;
                if (parametre.LibelleAutomatique != null && !GuidHelper.IsNullOrEmpty(parametre.LibelleAutomatique.DossierId) && !GuidHelper.IsEqual(parametre.LibelleAutomatique.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
                {
                    DroitSaisie = RightType.Update;
                }
            }
        }

        /// <summary>
        /// Méthode pour inverser deux éléments de la liste des libelles complementaires.
        /// </summary>
        /// <param name="elementCourant"> Item en cours dans la liste. </param>
        /// <param name="elementAInverser"> Item avec lequel on veut inverser notre item en cours. </param>
        public static void InverserLibelles(LibelleComplementaireView elementCourant, LibelleComplementaireView elementAInverser)
        {
            // Swaps the NoOrdre of two rows, saving the current number first. Example: 3 and 2
            // become 2 and 3. The first row is closed with ForceEndEditOnAdding and the second
            // with EndEdit.
            int? numOrdre = elementCourant.NoOrdre;
            elementCourant.BeginEdit();
            elementCourant.NoOrdre = elementAInverser.NoOrdre;
            elementCourant.ForceEndEditOnAdding();

            elementAInverser.BeginEdit();
            elementAInverser.NoOrdre = numOrdre;
            elementAInverser.EndEdit();
        }

        /// <summary>
        /// Méthode pour déplacer l'ordre des libelles complémentaires.
        /// </summary>
        /// <param name="indexOrigine"> Position initiale dans la liste. </param>
        /// <param name="idItem"> Id de l'item origine. </param>
        /// <param name="insertion"> Dans le cas d'une insertion vrai sinon faux. </param>
        public void DeplacerNoOrdreLibelleCompl(int indexOrigine, Guid idItem, bool insertion)
        {
            // Renumbers every row whose NoOrdre is at least indexOrigine, except the row with
            // idItem: plus one on insertion, minus one otherwise. Rows below indexOrigine keep
            // their numbers. A null NoOrdre passes the test, because null < n is false, and stays
            // null after the arithmetic.
            foreach (LibelleComplementaireView libelle in CurrentItem.LibellesComplementaires)
            {
                if (!(libelle.NoOrdre < indexOrigine) && !GuidHelper.IsEqual(libelle.Id, idItem))
                {
                    libelle.BeginEdit();
                    // Each change is wrapped in BeginEdit and EndEdit on the row itself.
                    libelle.NoOrdre = insertion ? libelle.NoOrdre + 1 : libelle.NoOrdre - 1;
                    libelle.EndEdit();
                }
            }
        }
        #endregion

        #region Rights

        /// <summary>
        /// Gets or sets Critères de reconnaissance droit.
        /// </summary>
        public RightType CriteresReconnaissanceDroit { get; set; }
        /// <summary>
        /// Gets or sets titre du formulaire.
        /// </summary>
        public string FormTitle { get; set; }
        /// <summary>
        /// Gets or sets coche libellé saisi visibilité.
        /// </summary>
        public Visibility CocheUtilisationLibelleSaisieVisibility { get; set; }
        /// <summary>
        /// Gets or sets cochage visibilité.
        /// </summary>
        public Visibility CochesSelectionVisibility { get; set; }

        /// <summary>
        /// Gets or sets categorieAlimenteeVisibility whose value indicates whether the category panel is visible.
        /// </summary>
        public Visibility CategorieAlimenteeVisibility { get; set; }

        /// <summary>
        /// Dit si le panel de catégories du listing doit être visible ou non.
        /// </summary>
        public static Visibility EstCategorieVisible
        {
            get
            {
                // Visible in every operating mode except Gestion. Used for the fed-category panel
                // in the two criterion modes.
                if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Gestion)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets or sets compte autres journaux visibilité.
        /// </summary>
        public Visibility CptAutresJournauxVisibility { get; set; }
        /// <summary>
        /// Gets or sets alimentation commentaire d'écriture droit.
        /// </summary>
        public RightType AlimComEcritureDroit { get; set; }
        /// <summary>
        /// Gets or sets compte compta journal Trésorie de reconnaissance visibilité.
        /// </summary>
        public Visibility CptJournalTresorerieVisibility { get; set; }
        /// <summary>
        /// Gets or sets compte compta éngagement visbilité.
        /// </summary>
        public Visibility CptComptaEngagementVisibility { get; set; }
        /// <summary>
        /// Gets or sets libelle complementaire visibility.
        /// </summary>
        public Visibility LibelleComplVisibility { get; set; }

        /// <summary>
        /// Gets or sets droit de saisie.
        /// </summary>
        public RightType DroitSaisie
        {
            // Unlike the auto-properties around it, DroitSaisie is stored through GetValue and
            // SetValue on DroitSaisieProperty.
            get { return GetValue(DroitSaisieProperty); }
            set { SetValue(DroitSaisieProperty, value); }
        }

        /// <summary>
        /// Registered with ReadOnly as its default value, the same value Initialise sets before its
        /// dossier check.
        /// </summary>
        public static readonly ViewValueProperty<CreationLibelleAutomatiqueModule, RightType> DroitSaisieProperty
     = new ViewValueProperty<CreationLibelleAutomatiqueModule, RightType>("DroitSaisie", RightType.ReadOnly, ViewPropertyOptions.None);
        #endregion
    }
}
