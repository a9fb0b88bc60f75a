/*
 * Drives a wizard that exports the current dossier's accounting data for an exchange partner and
 * delivers it. On Finish, the target file path is resolved first and pre-checks may abort. Then
 * either a WWZ archive (recipient SocieteServeurWinEuro) or a COFTW file (any other recipient) is
 * built in fresh work folders, which are removed in a finally block. The result is placed in the
 * chosen folder, attached to an e-mail or uploaded by synchronisation, and the treatment report is
 * shown. Derived classes supply the WWZ definition, and the RightType properties recompute field
 * editability from CurrentItem.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Ionic.Zip;
using Lanlavik.Notify;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Themes;
using System.Reflection;
using System.Runtime.Serialization;
using DialogResult=System.Windows.Forms.DialogResult;
using Message=Lanlavik.Data.Messaging.Message;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Serves as its own exercise data source: rule methods receive this instance as
    /// IFournisseurDonneesExercice, so they look up exercises through the ExerciceDataProvider
    /// resolved for this module.
    /// </summary>
    public abstract class AssistantEnvoiEchangePrestModuleBase : AssistantEchangePrestModuleBase, IFournisseurDonneesExercice
    {
        #region constantes
        /// <summary>
        /// Step ids that gate Next and Finish. PageEtapeParametrageAutresLogiciels is the final
        /// page for recipients other than SocieteServeurWinEuro, whose final page is
        /// PageCommentaires.
        /// </summary>
        public static readonly WizardStepId PageChoixDestinataire = new WizardStepId("PageChoixDestinataire");
        public static readonly WizardStepId PageEtapeParametrageAutresLogiciels = new WizardStepId("PageEtapeParametrageAutresLogiciels");
        public static readonly WizardStepId PageEtapeFinTraitement = new WizardStepId("PageEtapeFinTraitement");

        /// <summary>
        /// Binds the command name to a static handler. The handler reaches the module through
        /// e.EntityView, which is why it can be static.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantEnvoiEchangePrestModuleBase> SelectionnerRepertoireCommandProperty =
            new ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantEnvoiEchangePrestModuleBase>("SelectionnerRepertoireCommand",
                new EventHandler<ViewCommandExecutedEventArgs<AssistantEnvoiEchangePrestModuleBase>>(SelectionnerRepertoireCommandProperty_Execute));

        /// <summary>
        /// Opens the multi-select journal lookup. It is also fired from code when the journal
        /// selection type switches to Manuelle.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantEnvoiEchangePrestModuleBase> SelectionJournauxCommandProperty =
            new ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantEnvoiEchangePrestModuleBase>("SelectionJournauxCommand",
                new EventHandler<ViewCommandExecutedEventArgs<AssistantEnvoiEchangePrestModuleBase>>(SelectionJournauxCommandProperty_Execute));

        /// <summary>
        /// After a confirmation, asks the accounting entry service to reset the entries of the
        /// selected journals over the exercise and filter dates.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantEnvoiEchangePrestModuleBase> ReinitialiserEcrituresCommandProperty =
            new ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantEnvoiEchangePrestModuleBase>("ReinitialiserEcrituresCommand",
                new EventHandler<ViewCommandExecutedEventArgs<AssistantEnvoiEchangePrestModuleBase>>(ReinitialiserEcrituresCommandProperty_Execute));
        #endregion constantes

        #region Attributs
        /// <summary>
        /// Reference exercise id passed to MAJSuiteChangementDate1Fin. It is seeded from the
        /// context's default exercise when the entity is initialised other than by a load. After
        /// each accepted end-date change it is replaced by the new Exercice1Id.
        /// </summary>
        private Guid _exerciceInitialId;
        private EnvoiEchangePrestUIRules _envoiEchangePrestUIRules;
        /// <summary>
        /// Backing field of Email; stays null until the first read builds the default message.
        /// </summary>
        private Message _email;
        /// <summary>
        /// Full path of the delivered file, set by RenseignerCheminDepotFichierEchange at Finish.
        /// The pre-checks, the file placement, the mail attachment and the upload all read it, so
        /// it must be filled before any of them runs.
        /// </summary>
        private FileInfo _cheminUtilisateurDepotFichierEchange;
        /// <summary>
        /// Cached answer of EstEchangeAvec1260; null means not yet computed, so the parameters
        /// service is asked at most once per module instance.
        /// </summary>
        private bool? _estEchangeAvec1260;
        /// <summary>
        /// Cached list behind ListeExoIdCloture; null only until the first read.
        /// </summary>
        private List<Guid> _listeExoIdCloture;
        /// <summary>
        /// Journal lookup created in OnInitialized; the static command handler reaches it through
        /// e.EntityView.
        /// </summary>
        private LookupHelper _lookupHelperJournal;
        /// <summary>
        /// Separator used both to split the stored last recipients and to join the recipients
        /// chosen in the mail window.
        /// </summary>
        private const Char _separateurEmail = ';';
        /// <summary>
        /// Character limit handed to DecouperEmailsDestinatairesAvecNbCaractereMax when the chosen
        /// recipients are saved.
        /// </summary>
        private const Int32 _caractereMaxEmailsDestinataires = 200;
        #endregion Attributs

        #region Propriétés

        #region EnvoiEchangePrestUIRules
        protected EnvoiEchangePrestUIRules EnvoiEchangePrestUIRules
        {
            get
            {
                // Created on first use, then reused for every rule call of this wizard instance.
                if (_envoiEchangePrestUIRules == null)
                    _envoiEchangePrestUIRules = new EnvoiEchangePrestUIRules();
                return _envoiEchangePrestUIRules;
            }
        }
        #endregion UIRules

        #region Email
        /// <summary>
        /// Lazily built mail. The subject depends on the application mode, and the body starts with
        /// the dossier code and label read from CurrentItem, so the first read needs a current
        /// item. Later preparation appends to this same cached message instead of rebuilding it.
        /// </summary>
        protected Message Email
        {
            get
            {
                if (_email == null)
                {
                    _email = new Message(new Sender());
                    _email.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.MailSujetIndiv");
                    if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
                    {
                        _email.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.MailSujet");
                    }

                    _email.ContentText = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.MailCorp1",
                                                                                 CurrentItem.CodeDossier, CurrentItem.LibelleDossier);
                }
                return _email;
            }
            set
            {
                _email = value;
            }
        }
        #endregion Email

        #region EstEchangeAvec1260
        /// <summary>
        /// Indique s'il s'agit d'un echange avec un client WWZ 1260
        /// </summary>
        protected Boolean EstEchangeAvec1260
        {
            get
            {
                // True when the stored parameters load and the recipient version is missing or
                // lower than CstEchangePrest.VersionEchange. System.Version compares component by
                // component, so 1.2 is lower than 1.10. A failed or empty load gives false, and
                // the answer is cached for the life of the module.
                if (!_estEchangeAvec1260.HasValue)
                {
                    // Keyed by the dossier held in the dossier context, not by
                    // CurrentItem.DossierId.
                    BusinessResult<ParametresEchangePrest> brEchangePrest = ServiceProviderHelper<IEchangePrestService>.Instance.ChargerParametresEchangePrest(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);

                    if (brEchangePrest.IsSuccess && brEchangePrest.Value != null)
                    {
                        if (brEchangePrest.Value.NumeroVersionDestinataire == null || brEchangePrest.Value.NumeroVersionDestinataire.CompareTo(new Version(CstEchangePrest.VersionEchange)) < 0)
                        {
                            _estEchangeAvec1260 = true;
                            return _estEchangeAvec1260.Value;
                        }

                    }
                    _estEchangeAvec1260 = false;
                }
                return _estEchangeAvec1260.Value;
            }
        }
        #endregion EstEchangeAvec1260

        #region ListeExoIdCloture
        /// <summary>
        /// Liste des exercices soumis à la loi de clôture
        /// </summary>
        protected List<Guid> ListeExoIdCloture
        {
            get
            {
                // Loaded once for the context's dossier. A failed call and a null or empty answer
                // both give an empty list, so callers never receive null.
                if (_listeExoIdCloture == null)
                {
                    BusinessResult<List<Guid>> brListeExoId = ServiceProviderHelper<IClotureParamService>.Instance.ChargerListeExoIdClotureParam(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);

                    if (brListeExoId.IsSuccess && !brListeExoId.Value.IsNullOrEmpty())
                    {
                        _listeExoIdCloture = brListeExoId.Value;
                    }
                    else
                    {
                        _listeExoIdCloture = new List<Guid>();
                    }
                }
                return _listeExoIdCloture;
            }
        }
        #endregion ListeExoIdCloture
        #endregion Propriétés

        #region Constructeurs

        protected AssistantEnvoiEchangePrestModuleBase()
        {
            // AfterPrevious clears shown messages, CanNext and CanFinish gate each branch's final
            // page, and FinishExecuted runs the whole generation and delivery.
            WizardManager = new WizardManager();
            WizardManager.AfterPrevious += new EventHandler(WizardManager_AfterPrevious);
            WizardManager.CanNextExecute += new EventHandler<WizardCanExecuteEventArgs>(WizardManager_CanNextExecute);
            WizardManager.FinishExecuted += new EventHandler<WizardFinishEventArgs>(WizardManager_FinishExecuted);
            WizardManager.CanFinishExecute += new EventHandler<WizardCanExecuteEventArgs>(WizardManager_CanFinishExecute);

            EchangesPrestUIView.EchangesPrestUIViewInstance.Initialized += EchangesPrestUIViewInstance_Initialized;

            CriteresSelectionFiltresEchangesPrestUIView.TypeSelectionJournauxProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CriteresSelectionFiltresEchangesPrestUI,
                                                                                                 CriteresSelectionFiltresEchangesPrestUIView, TypeSelectionJournaux>>(TypeSelectionJournauxProperty_Changed);

            // Each proposed dossier code is checked by the rules before it is stored.
            EchangesPrestUIView.CodeDossierProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<EchangesPrestUI, EchangesPrestUIView, string>>(CodeDossierProperty_Changing);
            // Length limits on the shared property descriptors: 7 characters for the code, 30 for
            // the label.
            EchangesPrestUIView.CodeDossierProperty.MaxLength = 7;
            EchangesPrestUIView.LibelleDossierProperty.MaxLength = 30;

            CriteresExerciceEchangesPrestUIView.DateDebutExercice1Property.IsNullable = false;
            CriteresExerciceEchangesPrestUIView.DateFinExercice1Property.IsNullable = false;

            // For exercise 1, the Changing handlers check the proposed date and the Changed
            // handlers apply the rule consequences to the criteria.
            CriteresExerciceEchangesPrestUIView.DateDebutExercice1Property.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI,
                                                                                      CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>>>(DateDebutExercice1Property_Changed);
            CriteresExerciceEchangesPrestUIView.DateFinExercice1Property.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI,
                                                                                     CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>>>(DateFinExercice1Property_Changed);

            CriteresExerciceEchangesPrestUIView.DateDebutExercice1Property.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CriteresExerciceEchangesPrestUI,
                                                                                         CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>>>(DateDebutExercice1Property_Changing);
            CriteresExerciceEchangesPrestUIView.DateFinExercice1Property.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CriteresExerciceEchangesPrestUI,
                                                                                     CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>>>(DateFinExercice1Property_Changing);
            
            // Exercise 2 dates skip the exercise rules; their change only resets the VAT
            // declaration list.
            CriteresExerciceEchangesPrestUIView.DateDebutExercice2Property.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI,
                                                                                      CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>>>(DateDebutExercice2Property_Changed);
            CriteresExerciceEchangesPrestUIView.DateFinExercice2Property.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI,
                                                                                     CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>>>(DateFinExercice2Property_Changed);

            CriteresExerciceEchangesPrestUIView.DateDebutExercice1Property.IsNullable = true;
            CriteresExerciceEchangesPrestUIView.DateFinExercice1Property.IsNullable = true;
        }

        /// <summary>
        /// Builds the journal lookup once the module is initialised, then subscribes to its
        /// Initialize event so the lookup's filters receive this module's dossier and exercise.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            InitialiserLookupHelperJournal();

            // The event table is indexed by _lookupHelperJournal, so this line must follow
            // InitialiserLookupHelperJournal, which creates that helper.
            JournalLookupModule.LookupEvents[_lookupHelperJournal].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(AssistantEnvoiEchangePrestModuleBase_JournalLookupInitialize);
        }
        #endregion Constructeurs

        #region méthodes

        /// <summary>
        /// Initialise la définition du format WWZ à appliquer à l'envoi
        /// </summary>
        /// <returns></returns>
        protected abstract DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZ();

        #region Events
        private void DateDebutExercice2Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, DateTime?> e)
        {
            RAZListeDeclarationTVA();
        }

        private void DateFinExercice2Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, DateTime?> e)
        {
            RAZListeDeclarationTVA();
        }

        /// <summary>
        /// Built fresh on every read from the default entry context's dossier id, so it follows the
        /// current context rather than CurrentItem.
        /// </summary>
        protected static FiltreExercice FiltreExercice
        {
            get
            {
                return new FiltreExercice
                {
                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
                };
            }
        }

        #region IFournisseurDonneesExercice
        /// <summary>
        /// Interface member called by the rules that receive this module; it delegates to the
        /// ExerciceDataProvider resolved for this module.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(FiltreExercice, dateExo);
        }

        /// <summary>
        /// Same delegation, keyed by dossier and exercise ids.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParId(dossierId, exerciceId);
        }
        #endregion IFournisseurDonneesExercice

        /// <summary>
        /// Finish is offered only on the final page of the branch: PageCommentaires for
        /// SocieteServeurWinEuro, PageEtapeParametrageAutresLogiciels for any other recipient. With
        /// no item or no current step it is refused.
        /// </summary>
        void WizardManager_CanFinishExecute(object sender, WizardCanExecuteEventArgs e)
        {
            if (CurrentItem != null && WizardManager.CurrentStep != null)
            {
                if (CurrentItem.Destinataire == TypeDestinataireEchange.SocieteServeurWinEuro)
                {
                    e.CanExecute = WizardManager.CurrentStep.Id == PageCommentaires;
                }
                else
                {
                    e.CanExecute = WizardManager.CurrentStep.Id == PageEtapeParametrageAutresLogiciels;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Runs the whole send. The target path is resolved before
        /// ExecuterControlePrealableExtraction because that check tests whether a file already
        /// exists at that path. e.Success carries the pre-check outcome only, not the result of the
        /// generation that follows.
        /// </summary>
        void WizardManager_FinishExecuted(object sender, WizardFinishEventArgs e)
        {
            // SocieteServeurWinEuro recipients skip the destination check and carry this fresh
            // result into the success test below.
            BusinessResult businessResult = new BusinessResult();

            if (CurrentItem.Destinataire != TypeDestinataireEchange.SocieteServeurWinEuro)
            {
                // Other recipients must pass the destination rule first; a failure ends Finish
                // with e.Success false.
                businessResult = EnvoiEchangePrestUIRules.ControlerDestination(CurrentItem.UpdatingEntity);
                CheckBusinessResult(businessResult);
            }

            if (businessResult.IsSuccess)
            {
                RenseignerCheminDepotFichierEchange();
                // Vérifications front-end permettant d'arrêter le traitement AVANT la génération du fichier.
                e.Success = ExecuterControlePrealableExtraction();
                if (e.Success)
                {
                    ExecuterExtraction();
                    AfficherRapport();
                }
            }
            else
            {
                e.Success = false;
            }
        }

        void WizardManager_AfterPrevious(object sender, EventArgs e)
        {
            ClearBusinessResult();
        }

        /// <summary>
        /// Only ever forbids Next, on a branch's final page: PageEtapeParametrageAutresLogiciels
        /// for AutreLogicielSFE, PageCommentaires for SocieteServeurWinEuro. In all other cases the
        /// value already in e.CanExecute is kept.
        /// </summary>
        void WizardManager_CanNextExecute(object sender, WizardCanExecuteEventArgs e)
        {
            if (WizardManager.CurrentStep != null)
            {
                WizardStepId stepId = WizardManager.CurrentStep.Id;
                if (CurrentItem.Destinataire == TypeDestinataireEchange.AutreLogicielSFE && stepId == PageEtapeParametrageAutresLogiciels)
                {
                    e.CanExecute = false;
                }
                if (CurrentItem.Destinataire == TypeDestinataireEchange.SocieteServeurWinEuro && stepId == AssistantEchangePrestModuleBase.PageCommentaires)
                {
                    e.CanExecute = false;
                }
            }
        }

        /// <summary>
        /// Any change of selection type drops the journals chosen before. Switching to Manuelle
        /// opens the journal lookup at once so the user picks the new set.
        /// </summary>
        void TypeSelectionJournauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresSelectionFiltresEchangesPrestUI, CriteresSelectionFiltresEchangesPrestUIView, TypeSelectionJournaux> e)
        {
            ViderListeJournauxSelectionnes();
            if (e.CurrentValue == TypeSelectionJournaux.Manuelle)
            {
                SelectionJournauxCommand.Execute(null);
            }
        }

        /// <summary>
        /// Runs the code rule on the proposed value and records the outcome on the view that raised
        /// the change.
        /// </summary>
        void CodeDossierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EchangesPrestUI, EchangesPrestUIView, string> e)
        {
            e.EntityView.CheckBusinessResult(EnvoiEchangePrestUIRules.ControlerCodeDossier(e.ProposedValue));
        }

        /// <summary>
        /// Narrows the journal lookup to the current dossier and exercise 1 only when both ids are
        /// set; otherwise the lookup keeps its default filters.
        /// </summary>
        void AssistantEnvoiEchangePrestModuleBase_JournalLookupInitialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            if (CurrentItem != null && !GuidHelper.IsNullOrEmpty(CurrentItem.DossierId) && CurrentItem.CriteresExercice != null && !GuidHelper.IsNullOrEmpty(CurrentItem.CriteresExercice.Exercice1Id))
            {
                e.Params.Filtres.DossierId = CurrentItem.DossierId;
                e.Params.Filtres.ExerciceId = CurrentItem.CriteresExercice.Exercice1Id;
            }
        }

        /// <summary>
        /// A Load trigger leaves the reference exercise untouched. Any other initialisation resets
        /// it to the context's default exercise id.
        /// </summary>
        void EchangesPrestUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EchangesPrestUI, EchangesPrestUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            this._exerciceInitialId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }
        /// <summary>
        /// The rules recompute the exercise criteria from the new start date, with this module as
        /// exercise provider. When they succeed, the client closing checkbox is cleared unless the
        /// closing right is Update. The modified criteria are then written back to the view and the
        /// VAT declaration list is reset.
        /// </summary>
        private void DateDebutExercice1Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>> e)
        {
            CriteresExerciceEchangesPrestUI criteresExercices = e.EntityView.UpdatingEntity;

            if (e.EntityView.CheckBusinessResult(EnvoiEchangePrestUIRules.MAJSuiteChangementDate1DebutFin(criteresExercices,
                                                                                                     this,
                                                                                                     FiltreExercice,
                                                                                                     e.EntityView.DateDebutExercice1.Value)))
            {
                // La clôture client n'est pas déclenchée à la modification de l'exercice (elle n'est déclenchée qu'avant le traitement de l'envoi).
                // Sauf cas spécifique : l'utilisateur a les droits de clôture et l'exercice est soumis à la loi de clôture (il peut appliquer la clôture pour éviter le report et des modification des écritures de l'exercice)
                if (this.ClotureClientRightType != RightType.Update)
                {
                    criteresExercices.EstDeclenchementClotureClientCoche = false;
                }

                e.EntityView.SetValues(criteresExercices, true);
                RAZListeDeclarationTVA();
            }
        }

        /// <summary>
        /// Works on the whole EchangesPrestUI entity because MAJSuiteChangementDate1Fin also needs
        /// the reference exercise id. After acceptance, that reference moves to the newly resolved
        /// Exercice1Id, so the next end-date change is measured against it.
        /// </summary>
        private void DateFinExercice1Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>> e)
        {
            // Cette propriété ne peut pas changer la date de debut car elle se comporte
            // en parallèle de la date de début (voir MajSuiteChangementDate1Fin)
            EchangesPrestUI echangesPrestUI = CurrentItem.UpdatingEntity;

            if (e.EntityView.CheckBusinessResult(EnvoiEchangePrestUIRules.MAJSuiteChangementDate1Fin(echangesPrestUI,
                                                                                                      this._exerciceInitialId,
                                                                                                      this,
                                                                                                      FiltreExercice, 
                                                                                                      e.EntityView.DateFinExercice1.Value, 
                                                                                                      this)))
            {
                // La clôture client n'est pas déclenchée à la modification de l'exercice (elle n'est déclenchée qu'avant le traitement de l'envoi).
                // Sauf cas spécifique : l'utilisateur a les droits de clôture et l'exercice est soumis à la loi de clôture (il peut appliquer la clôture pour éviter le report et des modification des écritures de l'exercice)
                if (this.ClotureClientRightType != RightType.Update)
                {
                    echangesPrestUI.CriteresExercice.EstDeclenchementClotureClientCoche = false;
                }

                this._exerciceInitialId = echangesPrestUI.CriteresExercice.Exercice1Id;

                // Pushes the whole updated entity back to the current item in one call.
                CurrentItem.SetValues(echangesPrestUI, true);
                RAZListeDeclarationTVA();
            }
        }

        /// <summary>
        /// Both Changing handlers check the proposed date with ControlerPresenceDateEcriture and
        /// record the result on this module rather than on the criteria view.
        /// </summary>
        private void DateFinExercice1Property_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>> e)
        {
            CheckBusinessResult(EnvoiEchangePrestUIRules.ControlerPresenceDateEcriture(e.ProposedValue));
        }

        private void DateDebutExercice1Property_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, Nullable<System.DateTime>> e)
        {
            CheckBusinessResult(EnvoiEchangePrestUIRules.ControlerPresenceDateEcriture(e.ProposedValue));
        }
        #endregion Events

        #region CalculateurOffice

        /// <summary>
        /// Hidden outside the prestataire version. Otherwise ReadOnly by default, replaced by the
        /// rules' answer computed from the dossier, exercise 1 id and dates and the closing-law
        /// exercise list. A failed rule call keeps ReadOnly. The DependOn paths name the values
        /// this result reads.
        /// </summary>
        [DependOn("CurrentItem.DossierId")]
        [DependOn("CurrentItem.CriteresExercice.Exercice1Id")]
        [DependOn("CurrentItem.CriteresExercice.DateDebutExercice1")]
        [DependOn("CurrentItem.CriteresExercice.DateFinExercice1")]
        public RightType ClotureClientRightType
        {
            get
            {
                RightType typeAutorisation = RightType.ReadOnly;

                // ON ne modifier pas les exercices sur un dossier qui n'est pas un client prestataire
                if (!EchangeManagerBase.EstVersionPrestataire)
                {
                    typeAutorisation = RightType.Hidden;
                }
                else if (this.CurrentItem != null && this.CurrentItem.UpdatingEntity != null && this.CurrentItem.CriteresExercice != null)
                {
                    // On détermine si la cloture sera déclenchée par défaut
                    // il faut l'afficher uniquement quand elle peut être décochée (vrai si l'exercice est en R4)
                    // Contrainte de clôture
                    BusinessResult<RightType> brModifClotureClient = EnvoiEchangePrestUIRules.DeterminerRightTypeClotureClient(this.CurrentItem.DossierId,
                                                                                                                              this.CurrentItem.CriteresExercice.Exercice1Id,
                                                                                                                              this.CurrentItem.CriteresExercice.DateDebutExercice1,
                                                                                                                              this.CurrentItem.CriteresExercice.DateFinExercice1,
                                                                                                                              this.ListeExoIdCloture,
                                                                                                                              this);
                    if (this.CheckBusinessResult(brModifClotureClient))
                    {
                        typeAutorisation = brModifClotureClient.Value;
                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Shown as ReadOnly only when the closing option itself is Hidden and the rules report
        /// exercise 1 as not active; in every other case it stays Hidden. Example: outside the
        /// prestataire version with an inactive exercise, ClotureClientRightType is Hidden, so this
        /// becomes ReadOnly.
        /// </summary>
        [DependOn("ClotureClientRightType")]
        public RightType MessageClotureRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Hidden;

                // Si l'utilisateur n'est pas autorisé à déclencher la clôture, on vérifie si l'utilisateur a le droit de cloturer l'exercice (droit complémentaire)
                if (this.ClotureClientRightType == RightType.Hidden && CurrentItem != null && CurrentItem.CriteresExercice != null)
                {
                    BusinessResult<bool> brEstExerciceActif = EnvoiEchangePrestUIRules.EstExerciceActif(CurrentItem.DossierId, CurrentItem.CriteresExercice.Exercice1Id, this);
                    if (this.CheckBusinessResult(brEstExerciceActif) && !brEstExerciceActif.Value)
                    {
                        typeAutorisation = RightType.ReadOnly;
                    }
                }
                return typeAutorisation;
            }
        }

        /// <summary>
        /// Update unless the client closing checkbox is ticked. A null checkbox counts as unticked,
        /// so null and false both give Update.
        /// </summary>
        [DependOn("CurrentItem.DossierId")]
        [DependOn("CurrentItem.CriteresExercice.Exercice1Id")]
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public RightType SuppressionEcrituresDestinataireRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Update;

                if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
                {
                    if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche != null)
                    {
                        if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche == true)
                        {
                            // Cas avec clôture client déclenchée
                            typeAutorisation = RightType.ReadOnly;
                        }
                    }
                }
                return typeAutorisation;
            }
        }

        /// <summary>
        /// Same rule as SuppressionEcrituresDestinataireRightType. The module rights below reuse
        /// this value, so ticking client closing locks them too.
        /// </summary>
        [DependOn("CurrentItem.DossierId")]
        [DependOn("CurrentItem.CriteresExercice.Exercice1Id")]
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public RightType ClotureClientDeclencheeRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Update;
                if (this.CurrentItem != null && this.CurrentItem.CriteresExercice != null)
                {
                    if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche != null)
                    {
                        if (this.CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche == true)
                        {
                            // Cas avec clôture client déclenchée
                            typeAutorisation = RightType.ReadOnly;
                        }
                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Hidden unless the contract module flag is true (null counts as absent). When the module
        /// is available, the right mirrors ClotureClientDeclencheeRightType: Update normally,
        /// ReadOnly once client closing is ticked.
        /// </summary>
        [DependOn("ClotureClientDeclencheeRightType")]
        public RightType ContratRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Hidden;

                if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
                {
                    if (this.CurrentItem.ModulesComplementaires.EstModuleContratDisponible != null)
                    {
                        if (this.CurrentItem.ModulesComplementaires.EstModuleContratDisponible == true)
                        {
                            typeAutorisation = ClotureClientDeclencheeRightType;
                        }
                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Same pattern as ContratRightType, driven by the loan module flag.
        /// </summary>
        [DependOn("ClotureClientDeclencheeRightType")]
        public RightType EmpruntRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Hidden;

                if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
                {

                    if (this.CurrentItem.ModulesComplementaires.EstModuleEmpruntDisponible != null)
                    {
                        if (this.CurrentItem.ModulesComplementaires.EstModuleEmpruntDisponible == true)
                        {
                            typeAutorisation = ClotureClientDeclencheeRightType;
                        }
                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Same pattern as ContratRightType, driven by the fixed-asset module flag.
        /// </summary>
        [DependOn("ClotureClientDeclencheeRightType")]
        public RightType ImmoRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Hidden;
                if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
                {
                    if (this.CurrentItem.ModulesComplementaires.EstModuleImmoDisponible != null)
                    {
                        if (this.CurrentItem.ModulesComplementaires.EstModuleImmoDisponible == true)
                        {
                            typeAutorisation = ClotureClientDeclencheeRightType;
                        }
                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Same pattern as ContratRightType, driven by the stock module flag;
        /// ApprovisionnementEnvoiRightType also reads it.
        /// </summary>
        [DependOn("ClotureClientDeclencheeRightType")]
        public RightType StockRightType
        {
            get
            {
                RightType typeAutorisation = RightType.Hidden;
                if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
                {
                    if (this.CurrentItem.ModulesComplementaires.EstModuleStockDisponible != null)
                    {
                        if (this.CurrentItem.ModulesComplementaires.EstModuleStockDisponible == true)
                        {
                            typeAutorisation = ClotureClientDeclencheeRightType;
                        }

                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Takes whichever of the supply right and StockRightType RightTypeHelper.GetMoreRestritive
        /// returns, and is recomputed when either of them changes.
        /// </summary>
        [DependOn("ApprovisionnementsRightType")]
        [DependOn("StockRightType")]
        public RightType ApprovisionnementEnvoiRightType
        {
            get
            {
                return RightTypeHelper.GetMoreRestritive(this.ApprovisionnementsRightType, this.StockRightType);
            }
        }

        /// <summary>
        /// The folder field is editable only when the destination is Repertoire; any other
        /// destination makes it ReadOnly. With no current item it defaults to Update.
        /// </summary>
        [DependOn("CurrentItem.TypeDestinationEchange")]
        public RightType SaisieRepertoireRightType 
        { 
            get 
            {

                if (CurrentItem != null)
                {
                    if (CurrentItem.TypeDestinationEchange != TypeDestinationEchange.Repertoire)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.Update;
                }
              
            } 
        }

        /// <summary>
        /// Editable only when the destination is Email; ReadOnly otherwise, Update with no current
        /// item.
        /// </summary>
        [DependOn("CurrentItem.TypeDestinationEchange")]
        public RightType SaisieEmailRightType 
        { 
            get 
            {

                if (CurrentItem != null)
                {
                    if (CurrentItem.TypeDestinationEchange != TypeDestinationEchange.Email)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.Update;
                }
              
            } 
        }

        /// <summary>
        /// Editable only for Synchro, the only destination after which
        /// EnvoyerFichierGenereeParInternet reads EmailInformation to send an information mail.
        /// </summary>
        [DependOn("CurrentItem.TypeDestinationEchange")]
        public RightType EnvoyerMailRightType 
        { 
            get 
            {

                if (CurrentItem != null)
                {
                    if (CurrentItem.TypeDestinationEchange != TypeDestinationEchange.Synchro)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.Update;
                }
            } 
        }

        /// <summary>
        /// ReadOnly unless the VAT accounts and journals option is ticked; null counts as unticked.
        /// </summary>
        [DependOn("CurrentItem.CriteresAvances.EstComptesTvaJournauxSelectionne")]
        public RightType CompteTvaJournauxRightType 
        { 
            get 
            {
                RightType typeAutorisation = RightType.ReadOnly;
                if (CurrentItem != null && CurrentItem.CriteresAvances != null)
                {
                    if (CurrentItem.CriteresAvances.EstComptesTvaJournauxSelectionne != null)
                    {
                        if (CurrentItem.CriteresAvances.EstComptesTvaJournauxSelectionne == true)
                        {
                            typeAutorisation = RightType.Update;
                        }
                    }
                }
                return typeAutorisation;
            } 
        }

        /// <summary>
        /// Three levels: Hidden without the analytic module, ReadOnly when the module is available,
        /// Update once the analytic parameter option is also ticked. Example: module true and
        /// option null gives ReadOnly.
        /// </summary>
        [DependOn("CurrentItem.CriteresAvances.EstParametrageAnalytiqueSelectionne")]
        public RightType ParametrageAnalytiqueRightType 
        { 
            get 
            {
                RightType typeAutorisation = RightType.Hidden;

                if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
                {
                    if (CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible != null)
                    {
                        if (CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible == true)
                        {
                            typeAutorisation = RightType.ReadOnly;

                            if (CurrentItem.CriteresAvances != null)
                            {
                                if (CurrentItem.CriteresAvances.EstParametrageAnalytiqueSelectionne != null)
                                {
                                    if (CurrentItem.CriteresAvances.EstParametrageAnalytiqueSelectionne == true)
                                    {
                                        typeAutorisation = RightType.Update;
                                    }
                                }
                            }
                        }

                    }
                }

                return typeAutorisation;
            } 
        }

        /// <summary>
        /// Editable only when entries are selected in the advanced criteria; null or false gives
        /// ReadOnly.
        /// </summary>
        [DependOn("CurrentItem.CriteresAvances.EstEcrituresSelectionne")]
        public RightType TransfertANouveauxRightType
        {
            get
            {
                RightType typeAutorisation = RightType.ReadOnly;

                if (CurrentItem != null && CurrentItem.CriteresAvances != null)
                {
                    if (CurrentItem.CriteresAvances.EstEcrituresSelectionne != null)
                    {
                        if (CurrentItem.CriteresAvances.EstEcrituresSelectionne == true)
                        {
                            typeAutorisation = RightType.Update;
                        }
                    }
                }

                return typeAutorisation;
            }
        }

        /// <summary>
        /// Code and label stay editable for any destination except Synchro, and are ReadOnly when
        /// there is no current item.
        /// </summary>
        [DependOn("CurrentItem.TypeDestinationEchange")]
        public RightType CodeLibelleDossierRightType
        {
            get
            {
                RightType typeAutorisation = RightType.ReadOnly;

                if (CurrentItem != null && CurrentItem.TypeDestinationEchange != TypeDestinationEchange.Synchro)
                {
                    typeAutorisation = RightType.Update;
                }

                return typeAutorisation;
            }
        }
        #endregion CalculateurOffice

        #region Sélection

        #region LookupHelperJournal
        /// <summary>
        /// Multi-selection lookup. Its SelectedKeys are read after the dialog and cleared by
        /// ViderListeJournauxSelectionnes, so they carry the last selection between openings.
        /// </summary>
        protected void InitialiserLookupHelperJournal()
        {
            _lookupHelperJournal = LookupHelper.CreateHelper();
            _lookupHelperJournal.KindId = "CO.Journaux.JournalLookupKind";
            _lookupHelperJournal.IsMultiSelection = true;
        }
        #endregion LookupHelperJournal

        #region SelectionnerRepertoireCommande

        /// <summary>
        /// Propriété de la commande du bouton permettant de sélectionner le répertoire de destination du nouveau fichier à écrire.
        /// </summary>
        public ViewCommand SelectionnerRepertoireCommand
        {
            get { return GetValue(SelectionnerRepertoireCommandProperty); }
        }

        /// <summary>
        /// Opens the folder dialog at the current folder. On OK, the chosen path is stored with a
        /// trailing backslash, so D:\Export becomes D:\Export\. Cancel leaves the value unchanged.
        /// </summary>
        static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantEnvoiEchangePrestModuleBase> e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = e.EntityView.CurrentItem.RepertoireDestination;
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                e.EntityView.CurrentItem.RepertoireDestination = folderBrowserDialog.SelectedPath;
                if (!e.EntityView.CurrentItem.RepertoireDestination.EndsWith("\\", StringComparison.Ordinal))
                {
                    e.EntityView.CurrentItem.RepertoireDestination += "\\";
                }
            }

        }
        #endregion SelectionnerRepertoireCommande

        #region SelectionJournauxCommande

        /// <summary>
        /// Propriété de la commande du bouton permettant de sélectionner les journaux à envoyer.
        /// </summary>
        public ViewCommand SelectionJournauxCommand
        {
            get { return GetValue(SelectionJournauxCommandProperty); }
        }

        /// <summary>
        /// Runs only when the selection list already exists. After OK, a non-empty key set replaces
        /// the list and is pushed to the criteria view only if it holds elements. An empty
        /// selection clears both the list and the lookup keys. Cancel changes nothing.
        /// </summary>
        static void SelectionJournauxCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantEnvoiEchangePrestModuleBase> e)
        {
            if (e.EntityView != null && e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.UpdatingEntity != null && e.EntityView.CurrentItem.CriteresSelectionFiltres != null &&
                e.EntityView.CurrentItem.CriteresSelectionFiltres.ListeIdJournauxSelectionnes != null)
            {
                EchangesPrestUI echangesPrestUI = e.EntityView.CurrentItem.UpdatingEntity;

                // Récupération des journaux selectionnés
                if (e.EntityView._lookupHelperJournal.ShowDialog() == Lanlavik.Windows.DialogResult.OK)
                {
                    if (e.EntityView._lookupHelperJournal.SelectedKeys.Count > 0)
                    {
                        try
                        {
                            echangesPrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes = (List<Guid>)(object)e.EntityView._lookupHelperJournal.SelectedKeys;
                        }
                        finally
                        {
                            if (echangesPrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.HasElement())
                            {
                                e.EntityView.CurrentItem.CriteresSelectionFiltres.SetValues(echangesPrestUI.CriteresSelectionFiltres, true);
                            }
                        }
                    }
                    else
                    {
                        e.EntityView.ViderListeJournauxSelectionnes();
                    }
                }
            }
        }
        #endregion SelectionJournauxCommande

        #region ReinitialiserEcrituresCommande

        /// <summary>
        /// Propriété de la commande du bouton permettant de supprimer les écritures des journaux sélectionnés.
        /// </summary>
        public ViewCommand ReinitialiserEcrituresCommand
        {
            get { return GetValue(ReinitialiserEcrituresCommandProperty); }
        }

        /// <summary>
        /// Asks for confirmation first. The service receives the dossier, a copy of the selected
        /// journal ids, the exercise 1 dates and the optional filter dates. The exercise dates are
        /// cast from nullable, so they must be set: casting a null DateTime? throws
        /// InvalidOperationException.
        /// </summary>
        static void ReinitialiserEcrituresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantEnvoiEchangePrestModuleBase> e)
        {
            if (DialogBox.Confirm("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.ConfirmezReinitialisationEcritures") == MessageBoxResult.OK)
            {
                e.EntityView.CheckBusinessResult(ServiceProviderHelper<IEcritureService>.Instance.ReinitialiserEcritures(e.EntityView.CurrentItem.DossierId,
                                    e.EntityView.CurrentItem.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.ToList(),
                                    (DateTime)e.EntityView.CurrentItem.CriteresExercice.DateDebutExercice1,
                                    (DateTime)e.EntityView.CurrentItem.CriteresExercice.DateFinExercice1,
                                    e.EntityView.CurrentItem.CriteresSelectionFiltres.DateDebutFiltre,
                                    e.EntityView.CurrentItem.CriteresSelectionFiltres.DateFinFiltre));
            }
        }
        #endregion ReinitialiserEcrituresCommande

        #endregion Sélection

        /// <summary>
        /// Controle si le client est synchronisé avec le serveur de synchronisation
        /// </summary>
        /// <param name="echangesPrest"></param>
        /// <returns></returns>
        protected bool ControlerSynchroEstPossible(EchangesPrestUI echangesPrest)
        {
            // Two checks in order: the web synchronisation settings, then, only if they pass, the
            // original-dossier test with a warning when it fails.
            bool estSynchro = ControlerParametrageSynchroWeb(echangesPrest);
            // Controle si le dossier est un original
            if (estSynchro)
            {
                // Tests the dossier held in the context, not the echangesPrest argument.
                estSynchro = (new DossierRules()).EstDossierOriginal(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
                if (!estSynchro)
                {
                    DialogBox.Warning("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DossierEnCopie");
                }
            }
            return estSynchro;
        }

        /// <summary>
        /// Controle si le paramétrage Web est correcte
        /// </summary>
        /// <param name="echangesPrest"></param>
        /// <returns></returns>
        private bool ControlerParametrageSynchroWeb(EchangesPrestUI echangesPrest)
        {
            // Fails when the rule call fails or answers false. The warning offers OK and a help
            // button; choosing the help button opens the online help.
            BusinessResult<bool> brDossierSynchro = EchangesRules.ControlerDestinationSynchroEchangePrest(echangesPrest.DossierId, this.InstanceFor<FournisseurDonneesEchanges>(FournisseurDonneesEchanges.DefaultDescription));
            bool estOk = CheckBusinessResult(brDossierSynchro) && brDossierSynchro.Value;

            if (!estOk)
            {
                if (DialogBox.Warning(EchangesRules.ObtientResourceIdSynchroWebDonneeManque(ApplicationHelper.ModeFonctionnement),
                                    new List<DialogButtonDescription>
                    {
                        new DialogButtonDescription { Button = DialogHostFlags.OK },
                        new DialogButtonDescription
                        {
                            Button = DialogHostFlags.Apply,
                            Icon = ThemeHelper.FindResource("IconeAideInternet") as ImageSource,
                            Content = ApplicationResources.Instance.GetString("AideEnLigne.TexteBouttonAide"),
                            WindowDialogResult = false
                        }
                    }) == Lanlavik.Windows.DialogResult.Apply)
                {
                    // The help link starts from CurrentItem.URLFichierAide, with the anchor taken
                    // from the resources.
                    UrlHelper.OpenUrl(CurrentItem.URLFichierAide, ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_erreur_param_web"));
                }
            }
            return estOk;
        }

        /// <summary>
        /// Déplace le curseur de l'assistant.
        /// </summary>
        public void DeplacerSurPremierePageAssistant()
        {
            // Outils callers, shared or individual, start at the recipient choice. Every other
            // caller goes straight to PageEtapeParametrageAutresLogiciels.
            if (Appelant == TypeAppelantEchange.Outils || Appelant == TypeAppelantEchange.OutilsIndividuel)
            {
                WizardManager.GotoStep(PageChoixDestinataire);
            }
            else
            {
                WizardManager.GotoStep(PageEtapeParametrageAutresLogiciels);
            }
        }


        /// <summary>
        /// Vide la liste des journaux sélectionnés dans l'assistant.
        /// </summary>
        public void ViderListeJournauxSelectionnes()
        {
            // Clears the list on the entity through the rules and writes it back to the view, then
            // empties the lookup's SelectedKeys so the next opening starts empty. Each part is
            // skipped when its object is missing.
            if (CurrentItem != null && CurrentItem.CriteresSelectionFiltres != null && CurrentItem.CriteresSelectionFiltres.UpdatingEntity != null)
            {
                CriteresSelectionFiltresEchangesPrestUI criteresSelectionFiltres = CurrentItem.CriteresSelectionFiltres.UpdatingEntity;
                EnvoiEchangePrestUIRules.ViderListeJournauxSelectionnes(criteresSelectionFiltres);

                CurrentItem.CriteresSelectionFiltres.SetValues(criteresSelectionFiltres, true);
            }

            if (_lookupHelperJournal != null && _lookupHelperJournal.SelectedKeys != null)
            {
                _lookupHelperJournal.SelectedKeys.Clear();
            }
        }

        #region Mail
        /// <summary>
        /// Reads the last recipients stored for the dossier and adds one Receiver per ';'-separated
        /// part, so "A;B" adds two. Nothing is added when the load fails or the stored value is
        /// empty.
        /// </summary>
        private void InitialiserMailDestinataireDefaut()
        {
            BusinessResult<ParametresEchangePrest> brEchangePrest = ServiceProviderHelper<IEchangePrestService>.Instance.ChargerParametresEchangePrest(CurrentItem.DossierId);

            if (CheckBusinessResult(brEchangePrest) && !string.IsNullOrEmpty(brEchangePrest.Value.DernierEmailDest))
            {
                brEchangePrest.Value.DernierEmailDest.Split(_separateurEmail).ForEach(destinataire =>
                {
                    Email.To.Add(new Receiver { EMail = destinataire });
                });
            }
        }

        /// <summary>
        /// Joins the addresses chosen in the mail window with ';' and passes that string through
        /// DecouperEmailsDestinatairesAvecNbCaractereMax with the 200-character limit. Only
        /// DossierId and DernierEmailDest are set on the saved parameters.
        /// </summary>
        private void MajMailDestinataireDefaut(ReceiverCollection mails)
        {
            ParametresEchangePrest parametresEchangePrest = new ParametresEchangePrest
            {
                DossierId = CurrentItem.DossierId,
                DernierEmailDest = EchangeTiersRules.DecouperEmailsDestinatairesAvecNbCaractereMax(String.Join(_separateurEmail.ToString(), mails.Select(mail => mail.EMail)), _separateurEmail, _caractereMaxEmailsDestinataires)
            };

            CheckBusinessResult(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametresEchangePrest));
        }
        #endregion

        #region GenerationFichiers
        /// <summary>
        /// Resolves the final file path. For Repertoire, the user's folder gets a trailing
        /// backslash written back to CurrentItem, so the saved preference keeps it. Otherwise a
        /// temporary folder is used: the interop service's path when interop is allowed, else a
        /// folder keyed by a new Guid.
        /// </summary>
        private void RenseignerCheminDepotFichierEchange()
        {
            String repertoireDestination = "";

            if (CurrentItem.TypeDestinationEchange == TypeDestinationEchange.Repertoire)
            {
                if (!CurrentItem.RepertoireDestination.IsNullOrEmpty() && !CurrentItem.RepertoireDestination.EndsWith("\\", StringComparison.OrdinalIgnoreCase))
                {
                    CurrentItem.RepertoireDestination = CurrentItem.RepertoireDestination + "\\";
                }

                repertoireDestination = CurrentItem.RepertoireDestination;
            }
            else
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    using (EchangeInteropService serviceInterop = new EchangeInteropService())
                    {
                        repertoireDestination = serviceInterop.DonnerPathTempCynebexSynchro();
                    }
                }
                else
                {
                    repertoireDestination = EchangesRules.ObtenirCheminRepertoireTempTraitement(Guid.NewGuid());
                }

                // Only temporary folders are created here; a Repertoire folder is used as entered.
                if (!Directory.Exists(repertoireDestination))
                {
                    Directory.CreateDirectory(repertoireDestination);
                }
            }

            // SocieteServeurWinEuro recipients get a name generated from the dossier code; other
            // recipients keep the NomFichier entered in the wizard.
            if (CurrentItem.Destinataire == TypeDestinataireEchange.SocieteServeurWinEuro)
            {
                _cheminUtilisateurDepotFichierEchange = new FileInfo(Path.Combine(repertoireDestination, EnvoiEchangePrestUIRules.GenererNomFichierEchangePrest(CurrentItem.CodeDossier)));
            }
            else
            {
                _cheminUtilisateurDepotFichierEchange = new FileInfo(Path.Combine(repertoireDestination, CurrentItem.NomFichier));
            }
        }

        /// <summary>
        /// COFTW path. The definition is built from the entity, and the manager writes into the
        /// brick work folder. The manager is disposed before the files are copied to the assistant
        /// folder, and the COFTW file is then placed at the user path. Only a successful placement
        /// closes the report and returns true; a failure goes to the notifier.
        /// </summary>
        private bool ExecuterEchangeFormatCOFTW()
        {
            bool genere = false;

            // On créé la définition à partir des données de l'utilisateur
            DefinitionFormatCOFTWEchangePrest definitionFormatCOFTWEchangePrestAppliquee = EnvoiEchangePrestUIRules.InitialiserDefinitionFormatCOFTW(CurrentItem.UpdatingEntity, this, Appelant);

            using (EchangeCOFTWManager echangeManager = new EchangeCOFTWManager(IdentifiantRapport, Appelant))
            {
                // Initialises the treatment report under IdentifiantRapport, the same id
                // AfficherRapport later loads.
                echangeManager.InitialiserRapportTraitement();
                echangeManager.GenererFichierCOFTW(RepertoireTravailBrique, definitionFormatCOFTWEchangePrestAppliquee);
            }

            // On récupère les fichiers créés par le core
            EnvoiEchangePrestUIRules.RecupererFichiersDepuisRepertoireBrique(CurrentItem.Destinataire, RepertoireTravailBrique, RepertoireTravailAssistant);

            BusinessResult businessResult = EnvoiEchangePrestUIRules.PlacerFichierDansRepertoireUtilisateur(CstEchangePrest.FichierCOFTW, RepertoireTravailAssistant, _cheminUtilisateurDepotFichierEchange);
            if (businessResult.IsSuccess)
            {
                TerminerEtCloturerRapport();
                genere = true;
            }
            else
            {
                RemonterBusinessResultDansNotifieur(businessResult);
            }

            return genere;
        }

        /// <summary>
        /// Builds the WWZ definition through the derived class, completes its perimeter ids, and
        /// only then runs the overload. Returns true only when the merged result passes
        /// CheckBusinessResult and the overload reported a generated file.
        /// </summary>
        private bool ExecuterEchangeFormatWWZ()
        {
            BusinessResult businessResult = new BusinessResult();

            // On créé la définition à partir des données de l'utilisateur
            DefinitionFormatV13EchangePrest definitionFormatV13EchangePrestAppliquee = InitialiserDefinitionFormatWWZ();

            // If completing the perimeter ids fails, generation is skipped and estGenere stays
            // false.
            businessResult.Merge(GestionnaireDefinitionEchangeRules.CompleterDefinitionPerimetresIds(definitionFormatV13EchangePrestAppliquee, this.InstanceFor<FournisseurDonneesEchanges>(FournisseurDonneesEchanges.DefaultDescription)));

            bool estGenere = false;

            if (businessResult.IsSuccess)
            {
                // On lance la génération du fichier avec les perimetres de travail complet

                BusinessResult<bool> businessResultEchangeWwz = ExecuterEchangeFormatWWZ(definitionFormatV13EchangePrestAppliquee, _cheminUtilisateurDepotFichierEchange);

                businessResult.Merge(businessResultEchangeWwz);
                estGenere = businessResultEchangeWwz.Value;
            }

            return CheckBusinessResult(businessResult) && estGenere;
        }

        /// <summary>
        /// Execute l'export en WWZ
        /// </summary>
        /// <param name="definitionAppliquee">definition contenant les parametres à appliquée à l'export</param>
        /// <param name="cheminDepotFichierDestination"></param>
        /// <returns></returns>
        public BusinessResult<Boolean> ExecuterEchangeFormatWWZ(DefinitionFormatV13EchangePrest definitionAppliquee, FileSystemInfo cheminDepotFichierDestination)
        {
            BusinessResult<Boolean> businessResult = new BusinessResult<bool>();

            // Traitement de la génération du fichier IFS
            if (GenererFichierIFS(definitionAppliquee))
            {
                // On récupère les dossiers étalon
                businessResult.Merge(RecupererZipDossierEtalon());
                // On génère le fichier d'entête
                businessResult.Merge(GestionnaireFichierEnteteEchangeRules.GenererFichierEntete(definitionAppliquee,
                                                                                                    CurrentItem.UpdatingEntity.Commentaires,
                                                                                                    RepertoireTravailAssistant,
                                                                                                    FournisseurDonneesEchanges,
                                                                                                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                                                                                                    CurrentItem.UpdatingEntity.ModulesComplementaires.ListeDossierEtalonId,
                                                                                                    EchangeManagerBase.EstVersionPrestataire || EchangeManagerBase.EstSimulationPrestataire));

                if (businessResult.IsSuccess)
                {
                    // Zips the entire assistant work folder, including the IFS output, etalon
                    // saves and header, into FichierWWZTravail saved in that same folder; signing
                    // and placement both read the archive from there.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddDirectory(RepertoireTravailAssistant.FullName);
                        zip.Save(Path.Combine(RepertoireTravailAssistant.FullName, CstEchangePrest.FichierWWZTravail));
                    }

                    // Signing works on the archive just saved, so it must come after Save and
                    // before the placement copies it out.
                    AjouterSignatureDansArchive();

                    BusinessResult businessResultPlacerFichier = EnvoiEchangePrestUIRules.PlacerFichierDansRepertoireUtilisateur(CstEchangePrest.FichierWWZTravail, RepertoireTravailAssistant, cheminDepotFichierDestination);

                    businessResult.Merge(businessResultPlacerFichier);
                    if (businessResult.IsSuccess)
                    {
                        TerminerEtCloturerRapport();
                        businessResult.Value = true;
                    }
                }

                if (!businessResult.IsSuccess)
                {
                    RemonterBusinessResultDansNotifieur(businessResult);
                }
            }
            else
            {
                TerminerEtCloturerRapport();
            }

            return businessResult;
        }

        /// <summary>
        /// Appends the closing line to the report: a dotted separator, then the end text. It uses
        /// the Genere text for Repertoire or the Envoye text otherwise, with the current time. The
        /// line is pushed to the notifier before the report is closed.
        /// </summary>
        public void TerminerEtCloturerRapport()
        {
            NotificationEchangesPrest notificationRapport = new NotificationEchangesPrest();
            StringBuilder msgTraitementTermine = new StringBuilder();
            msgTraitementTermine.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));

            String messageGenereEnvoye = CurrentItem.TypeDestinationEchange == TypeDestinationEchange.Repertoire
                                             ? ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Genere")
                                             : ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Envoye");

            // "G" formats DateTime.Now as the current culture's short date followed by long time.
            msgTraitementTermine.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinEnvoi", messageGenereEnvoye, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));

            notificationRapport.Message = msgTraitementTermine.ToString();
            Notifieur.OnNext(notificationRapport);
            CheckBusinessResult(Notifieur.CloturerRapport());

        }

        /// <summary>
        /// Ajoute la signature aux fichiers qui se trouve dans l'archive
        /// </summary>
        private void AjouterSignatureDansArchive()
        {
            // Works in place on the archive at the fixed FichierWWZTravail path inside the
            // assistant folder.
            SignatureEchangesRules.AjouterSignatureDansArchive(new FileInfo(Path.Combine(RepertoireTravailAssistant.FullName, CstEchangePrest.FichierWWZTravail)));
        }
        #endregion

        #region Params
        /// <summary>
        /// The title depends on the caller; callers not listed keep their current title.
        /// </summary>
        public void AffecterTitreFenetre()
        {
            switch (Appelant)
            {
                case TypeAppelantEchange.ImportEcritures:
                    TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TitreImportEcri");
                    break;
                case TypeAppelantEchange.Outils:
                case TypeAppelantEchange.OutilsIndividuel:
                    TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TitreEchangePrest");
                    break;
                case TypeAppelantEchange.ConsolidationDossier:
                    TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TitreConsolidationDossier");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Initialise les valeurs par défaut de l'assistant en fonction de l'appelant
        /// </summary>
        /// <param name="appelant"></param>
        public void InitialiserVPDInfosDestination(TypeAppelantEchange appelant)
        {
            if (appelant == TypeAppelantEchange.ConsolidationDossier)
            {
                InitialiserVPDPourConsolidation();
            }
            else if (appelant == TypeAppelantEchange.ImportEcritures)
            {
                InitialiserVPDPourEnvoiAutres();
            }
        }

        private void InitialiserVPDPourEnvoiAutres()
        {
            InitialiserVPDTypeDestinationEchanges();
        }

        /// <summary>
        /// Consolidation defaults: the file name is CstEchangePrest.FichierConsolidationDossier
        /// formatted with the dossier code. The folder comes from the saved RepertoireConsolidation
        /// setting, written back by SauvgarderParametersEchangesPrestataires, and the recipient is
        /// AutreLogicielSFE.
        /// </summary>
        private void InitialiserVPDPourConsolidation()
        {
            CurrentItem.NomFichier = string.Format(CultureInfo.CurrentCulture, CstEchangePrest.FichierConsolidationDossier, CurrentItem.CodeDossier);
            CurrentItem.RepertoireDestination = ParametersEchangesPrestataires.Default.RepertoireConsolidation;
            CurrentItem.Destinataire = TypeDestinataireEchange.AutreLogicielSFE;
            InitialiserVPDTypeDestinationEchanges();
        }

        /// <summary>
        /// In FAH mode the destination is forced to Repertoire; otherwise it is left as is.
        /// </summary>
        private void InitialiserVPDTypeDestinationEchanges()
        {
            if (ApplicationHelper.EstModeFAH)
            {
                CurrentItem.TypeDestinationEchange = TypeDestinationEchange.Repertoire;
            }
        }
        #endregion Params

        #region Actions

        /// <summary>
        /// Lance la generation des fichier via les briques et les recupere ensuite
        /// </summary>
        /// <param name="definitionAppliquee"></param>
        /// <returns></returns>
        private Boolean GenererFichierIFS(DefinitionFormatV13EchangePrest definitionAppliquee)
        {
            Boolean estAvecErreur = false;

            using (EchangeWWZManager echangeManager = new EchangeWWZManager(IdentifiantRapport, TypeAppelantEchange.Outils))
            {
                echangeManager.InitialiserRapportTraitement();
                echangeManager.GenererFichierIFS(definitionAppliquee, RepertoireTravailBrique);

                BusinessResult<bool> bro = echangeManager.EstRapportEnEtatCritique();
                if (bro.IsSuccess)
                {
                    estAvecErreur = bro.Value;
                }
            }

            // Files are collected whatever the critical state, so the data transfer test below
            // sees whatever the brick produced.
            EnvoiEchangePrestUIRules.RecupererFichiersDepuisRepertoireBrique(CurrentItem.Destinataire, RepertoireTravailBrique, RepertoireTravailAssistant);
            return !estAvecErreur && File.Exists(Path.Combine(RepertoireTravailAssistant.FullName, CstEchangePrest.FichierDataTransfer));
        }

        /// <summary>
        /// Récupère le ZIP des dossiers vierge qui a été sélectionner par l'utilsiateur s'il s'agit d'une version indiv qui a la possibilité d'importer un dossier de base commune
        /// et dépose le zip dans le répertoire travail
        /// </summary>
        /// <returns></returns>
        private BusinessResult RecupererZipDossierEtalon()
        {
            BusinessResult brRecuperationZip = new BusinessResult();

            //On recupère le fichier sauvegarde du zip des dossiers étalon si la venue est en indiv
            if (ApplicationHelper.EstInteropAutorise)
            {
                foreach (Guid dossierEtalonId in CurrentItem.ModulesComplementaires.ListeDossierEtalonId)
                {
                    // Loaded through the data provider resolved for this module; a null value
                    // skips the copy for that etalon.
                    BusinessResult<DossierEtalon> brChargeDossierEtalon = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerDossierEtalon(dossierEtalonId);

                    brRecuperationZip.Merge(brChargeDossierEtalon);
                    if (brRecuperationZip.IsSuccess && brChargeDossierEtalon.Value != null)
                    {
                        // On recupère le chemin de la base commun pour les dossiers étalons.  Si on ne le trouve pas, on reste sur le répertoire d'installation
                        String cheminBaseCommune = String.Empty;

                        using (EchangeInteropService serviceInterop = new EchangeInteropService())
                        {
                            cheminBaseCommune = serviceInterop.DonnerCheminBaseCommune();
                        }
                        if (!RechercherFichierSauvegarde(brChargeDossierEtalon.Value.Code, cheminBaseCommune))
                        {
                            RechercherFichierSauvegarde(brChargeDossierEtalon.Value.Code, Directory.GetParent(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName).FullName);
                        }
                    }
                }
            }
            return brRecuperationZip;
        }

        /// <summary>
        /// Tries S&lt;code&gt;.SVG, then B&lt;code&gt;.SVG, in the given folder, so code ABC looks
        /// for SABC.SVG then BABC.SVG. The first file found is copied under the same name into the
        /// assistant folder. The S lookup needs an existing folder; the B lookup runs whenever S
        /// was not found.
        /// </summary>
        private Boolean RechercherFichierSauvegarde(String codeDossierEtalon, String chemin)
        {
            Boolean fichierTrouve = false;

            if (!String.IsNullOrEmpty(chemin) && Directory.Exists(chemin))
            {
                String cheminFichierSauvegarde = Path.Combine(chemin, "S" + codeDossierEtalon + ".SVG");
                if (File.Exists(cheminFichierSauvegarde))
                {
                    File.Copy(cheminFichierSauvegarde, Path.Combine(RepertoireTravailAssistant.FullName, "S" + codeDossierEtalon + ".SVG"));
                    fichierTrouve = true;
                }
            }

            if (!fichierTrouve)
            {
                String cheminFichier = Path.Combine(chemin, "B" + codeDossierEtalon + ".SVG");

                if (File.Exists(cheminFichier))
                {
                    File.Copy(cheminFichier, Path.Combine(RepertoireTravailAssistant.FullName, "B" + codeDossierEtalon + ".SVG"));
                    fichierTrouve = true;
                }
            }

            return fichierTrouve;
        }

        /// <summary>
        /// Initialisation du rapport de traitement et affichage via le progiciel.
        /// </summary>
        private void AfficherRapport()
        {
            TreatmentReport reportClose = new Lanlavik.Progiciel.Data.Treatment.TreatmentReport
            {
                DomainId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine,
                TreatmentType = new TreatmentType()
            };
            // The treatment type id is the numeric value of EnumTreatmentType.EchangePrestEnvoi
            // narrowed to Int16; the report is also stamped with the executing assembly's version.
            reportClose.TreatmentType.Id = (Int16)EnumHelper.GetNumericValue(EnumTreatmentType.EchangePrestEnvoi);
            reportClose.Id = IdentifiantRapport;
            reportClose.VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // On commence par récupérer le rapport et vérifié s'il a un comment sinon on n'affiche pas le rapport
            TreatmentReportParameters parametre = new TreatmentReportParameters();
            parametre.TreatmentReports = new List<TreatmentReport> { reportClose };

            // The business result travels on the response stream itself, separate from the
            // deserialised TreatmentReportResponse; the stream is disposed after reading.
            using (StreamResponse responseStream = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parametre))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                TreatmentReportResponse reponse = (TreatmentReportResponse)serializer.ReadObject(responseStream.Stream);

                BusinessResult businessResult = responseStream.Br;

                if (CheckBusinessResult(businessResult) && !reponse.TreatmentReports.IsNullOrEmpty() && !reponse.TreatmentReports[0].Comment.IsNullOrEmpty())
                {
                    TreatmentDetailParameters parameters = new TreatmentDetailParameters();
                    parameters.TreatmentReport = reponse.TreatmentReports[0];

                    String url;
                    if (Equals(ApplicationHelper.ModeFonctionnement, ModeFonctionnementApplication.Prestataire))
                    {
                        url = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url", "EP_Prest_Signet_envoi_traitement");
                    }
                    else
                    {
                        url = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv", "EP_Indiv_Signet_envoi_traitement");
                    }

                    parameters.TreatmentHelpUrl = new Uri(url);
                    TreatmentDetailForm.ShowDialog(parameters);
                }

            }
        }

        /// <summary>
        /// Virtual so derived wizards can change the checks. On PageEtapeParametrageAutresLogiciels
        /// the page rules run first. For Repertoire only, an existing target file is then deleted
        /// on OK, or the send is stopped on Cancel.
        /// </summary>
        protected virtual Boolean ExecuterControlePrealableExtraction()
        {
            Boolean succes = true;

            if (WizardManager.CurrentStep.Id == PageEtapeParametrageAutresLogiciels)
            {
                BusinessResult<Boolean> brAContrainte = EnvoiEchangePrestUIRules.ControlerChangementPageAssistant(CurrentItem.UpdatingEntity, this, WizardManager.CurrentStep, FiltreExercice, this);
                MessageBoxResult message = MessageBoxResult.Yes;
                if (CheckBusinessResult(brAContrainte) && !brAContrainte.Value)
                {
                    message = DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.AucuneEcriture"), MessageBoxButton.YesNo);
                }

                // Outcomes: rule call failed, message left at Yes, abort. Rule returned false and
                // user chose No, abort. Rule returned false and user chose Yes, continue. Rule
                // returned true, message stays Yes, continue.
                if ((!brAContrainte.IsSuccess && message == MessageBoxResult.Yes) || (brAContrainte.IsSuccess && message == MessageBoxResult.No))
                {
                    succes = false;
                }
            }

            // Reads _cheminUtilisateurDepotFichierEchange, which FinishExecuted fills just before
            // this call.
            if (succes && CurrentItem.TypeDestinationEchange == TypeDestinationEchange.Repertoire && File.Exists(_cheminUtilisateurDepotFichierEchange.FullName))
            {
                if (DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.FichierDejaExistant", _cheminUtilisateurDepotFichierEchange.FullName), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    File.Delete(_cheminUtilisateurDepotFichierEchange.FullName);
                }
                else
                {
                    succes = false;
                }
            }

            return succes;
        }

        /// <summary>
        /// Each run gets fresh Guid-named assistant and brick folders, removed in finally even if
        /// generation throws. Stop ends the wizard only when no exception occurred.
        /// </summary>
        private void ExecuterExtraction()
        {
            // Création du répertoires de travail de l'assistant et de la brique
            RepertoireTravailAssistant = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());
            RepertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());

            bool succes = true;

            try
            {
                // The recipient decides the format: SocieteServeurWinEuro gets the WWZ archive,
                // every other recipient the COFTW file.
                if (CurrentItem.Destinataire == TypeDestinataireEchange.SocieteServeurWinEuro)
                {
                    succes = ExecuterEchangeFormatWWZ();
                }
                else
                {
                    succes = ExecuterEchangeFormatCOFTW();
                }

                // Preferences are saved whether or not generation succeeded; internet delivery
                // below follows only a success for a non-Repertoire destination.
                SauvegarderPreferenceUtilisateur();

                if (succes && CurrentItem.TypeDestinationEchange != TypeDestinationEchange.Repertoire)
                {
                    EnvoyerFichierGenereeParInternet();
                }
                WizardManager.Stop();
            }
            finally
            {
                EchangePrestUIRulesBase.SuppressionDesRepertoiresDeTravail(RepertoireTravailBrique, RepertoireTravailAssistant);
            }
        }

        /// <summary>
        /// Enregistre les préference utilisateur
        /// </summary>
        private void SauvegarderPreferenceUtilisateur()
        {
            ParametresEchangePrest parametresEchangePrest = new ParametresEchangePrest
            {
                DossierId = CurrentItem.DossierId,
                TypeDestinataireEnvoi = CurrentItem.Destinataire,
                Commentaire = CurrentItem.Commentaires
            };

            BusinessResult businessResult = ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametresEchangePrest);
            if (businessResult.IsSuccess)
            {
                SauvgarderParametersEchangesPrestataires();
                RemonterBusinessResultDansNotifieur(businessResult);
            }
        }

        /// <summary>
        /// Sauvegarde des paramètres application
        /// </summary>
        private void SauvgarderParametersEchangesPrestataires()
        {
            ParametersEchangesPrestataires.Default.TypeDestinationEchange = (Int32)CurrentItem.TypeDestinationEchange;
            if (CurrentItem.TypeDestinationEchange == TypeDestinationEchange.Repertoire)
            {
                if (Appelant == TypeAppelantEchange.ConsolidationDossier)
                {
                    ParametersEchangesPrestataires.Default.RepertoireConsolidation = CurrentItem.RepertoireDestination;
                }
                else
                {
                    ParametersEchangesPrestataires.Default.RepertoireEchangePrest = CurrentItem.RepertoireDestination;
                }
            }
            ParametersEchangesPrestataires.Default.Save();
        }

        /// <summary>
        /// E-mail delivery opens the mail window with the file attached, and an unsent mail becomes
        /// a warning. Synchro uploads the file; a failure's violation messages become the error
        /// text. Every outcome ends in one notification carrying the success text, warning and
        /// error.
        /// </summary>
        private void EnvoyerFichierGenereeParInternet()
        {
            String messageSucces = string.Empty;
            String messageErreur = String.Empty;
            String messageAvertissement = string.Empty;
            if (CurrentItem.TypeDestinationEchange == TypeDestinationEchange.Email)
            {
                messageSucces = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.EnvoiParMail");
                // On n'affiche pas de warning si on ferme le menu du mail après le démarrage de l'envoi
                messageAvertissement = !EnvoyerMail(false) ? ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.AvertissementEchecAnnulationEnvoiMail") : String.Empty;
            }

            if (CurrentItem.TypeDestinationEchange == TypeDestinationEchange.Synchro)
            {
                messageSucces = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.EnvoiParSynchro");

                using (EchangeFichierPlateformeHelperUI helper = new EchangeFichierPlateformeHelperUI(new ObjectContext(null)))
                {
                    // Uploads the file at the user path, which for these destinations lies in the
                    // temporary folder, to the Comptabilite flow with String.Empty as last
                    // argument.
                    BusinessResult<String> brEnvoi = helper.EnvoyerFichierEnAutomatique(CurrentItem.DossierId, _cheminUtilisateurDepotFichierEchange.FullName, TypeFluxFichier.Comptabilite, String.Empty);
                    if (!CheckBusinessResult(brEnvoi))
                    {
                        messageErreur = brEnvoi.GetAllViolationMessages();

                        // The raw 'Request Entity Too Large' text in the violations is swapped for
                        // the localised resource text.
                        messageErreur = messageErreur.Replace("Request Entity Too Large", ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.RequestEntityTooLarge"));
                    }
                    else
                    {
                        // On success, any non-empty string returned by the upload is reported
                        // through the error slot of the notification.
                        messageErreur = brEnvoi.Value;
                        // The information mail follows only a successful upload and only when
                        // EmailInformation is true; null counts as false.
                        if (CurrentItem.EmailInformation.GetValueOrDefault())
                        {
                            messageAvertissement = !EnvoyerMail(true) ? ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.AvertissementEchecAnnulationEnvoiMail") : String.Empty;
                        }
                    }
                }
            }
            // The notification is sent even when all three texts are empty, with an empty business
            // result; warnings and errors both use code 0.
            NotificationEchangesPrest notificationEnvoiLocal = new NotificationEchangesPrest { BusinessResult = new BusinessResult() };
            if (!messageSucces.IsNullOrEmpty())
            {
                notificationEnvoiLocal.Message = messageSucces;
            }

            if (!messageAvertissement.IsNullOrEmpty())
            {
                notificationEnvoiLocal.BusinessResult.AddWarning(0, messageAvertissement);
            }

            if (!messageErreur.IsNullOrEmpty())
            {
                notificationEnvoiLocal.BusinessResult.AddError(0, messageErreur);
            }

            Notifieur.OnNext(notificationEnvoiLocal);
        }

        /// <summary>
        /// Returns true only when the mail window returns a message with at least one recipient;
        /// those recipients are then saved as the dossier's defaults. A failed call, no returned
        /// message or an empty recipient list gives false.
        /// </summary>
        private Boolean EnvoyerMail(Boolean estEchangeSynchro)
        {
            PreparerMailEchangePrest(estEchangeSynchro);

            BusinessResult<Message> brEmail = new EnvoiMailManager().OuvrirFenetreEnvoiMail(Email);

            if (!CheckBusinessResult(brEmail) || brEmail.Value == null)
            {
                return false;
            }

            if (brEmail.Value != null && !brEmail.Value.To.IsNullOrEmpty())
            {
                MajMailDestinataireDefaut(brEmail.Value.To);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the stored default recipients. For the synchronisation notice it replaces subject
        /// and body; otherwise it attaches the generated file. The period text is then appended.
        /// </summary>
        private void PreparerMailEchangePrest(Boolean estEchangeSynchro)
        {
            InitialiserMailDestinataireDefaut();

            if (estEchangeSynchro)
            {
                Email.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TitreMailEchangeSynchro");
                Email.ContentText = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.CorpsMailEchangeSynchro", CurrentItem.CodeDossier, CurrentItem.LibelleDossier);
            }
            else
            {
                // The attachment label is the file name only; the path is the full path of the
                // delivered file.
                MessageAttachment pj = new MessageAttachment
                {
                    Label = _cheminUtilisateurDepotFichierEchange.Name,
                    Path = _cheminUtilisateurDepotFichierEchange.FullName
                };
                Email.Attachment.Add(pj);
            }
          
            // Both exercises' dates go into the text when exercise 2 is selected, null counting as
            // not selected; otherwise only exercise 1's dates are used.
            if (CurrentItem.CriteresExercice.EstExercice2Selectionne.GetValueOrDefault())
            {
                Email.ContentText += ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.CorpsMail2Exercices",
                                                                              CurrentItem.CriteresExercice.DateDebutExercice1, CurrentItem.CriteresExercice.DateFinExercice1,
                                                                              CurrentItem.CriteresExercice.DateDebutExercice2, CurrentItem.CriteresExercice.DateFinExercice2);
            }
            else
            {
                Email.ContentText += ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.MailCorp2",
                                                                             CurrentItem.CriteresExercice.DateDebutExercice1, CurrentItem.CriteresExercice.DateFinExercice1);
            }
        }
        #endregion Actions
        #endregion méthodes
    }
}
