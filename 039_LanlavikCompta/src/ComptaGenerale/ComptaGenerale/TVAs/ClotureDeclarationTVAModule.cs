using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.GestionContexte;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Module de traitement des opérations sur une déclaration TVA
    /// </summary>
    public partial class ClotureDeclarationTVAModule : UIItemModule<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView>, IContexteInitialiseur<ContexteDeclarationTVA>, INotificationModule
    {
        #region Constantes

        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm";
        private const string Cst_RemplacerEcriRegulExistanteQuestion = ".RemplacerEcriRegulExistante";
        private const string Cst_JournalNonODQuestion = ".JournalNonOD";
        private const string Cst_DateRefTVANonDateDeclTVAMessage = ".DateRefTVANonDateDeclTVA";
        private const string Cst_DateRefTVANonPosterieureMessage = ".DateRefTVANonPosterieure";
        private const string Cst_ConfirmerClotureQuestion = ".ConfirmerCloture";
        private const string Cst_ClotureSansEcritureQuestion = ".ClotureSansEcriture";
        private const string Cst_ClotureSansGenerationQuestion = ".ClotureSansGeneration";
        private const string Cst_AcomptesTVADejaGeneres = ".AcomptesTVADejaGeneres";
        private const string Cst_ContrepasserEcritureValidee = ".ContrepasserEcritureValidee";
        #endregion

        #region Champs
        private Boolean? estTeleExcluDmdeTrav;
        private List<DeclarationTVA> _listeDeclarationTVA { get; set; }
        private bool _notifierDonneesParametrees;
        private bool _testUiFormProxy;
        private static bool _nouvDateRefTVAAbonne;
        #endregion

        private NotificationManager _notificationManager;
        /// <summary>
        /// Constructeur
        /// </summary>
        public ClotureDeclarationTVAModule() :
            base(UIModuleBaseOptions.NotNotifyEditing)
        {
            if ( !_nouvDateRefTVAAbonne )
            {
                ClotureDeclarationTVAUIView.NouvDateRefTVAProperty.Changing += NouvDateRefTVAProperty_Changing;
                _nouvDateRefTVAAbonne = true;
            }
            JournalLookupModule.LookupEvents[ ClotureDeclarationTVAUIView.JournalEcriRegulIdProperty ].Initialize += JournalLookupModule_Initialize;
            NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        #region IContexteInitialiseur<ContexteDeclarationTVA> Membres

        /// <summary>
        /// Initialisation du contexte du module
        /// </summary>
        /// <param name="contexte">Le contexte à initialiser</param>      
        public void InitialiserContexte( ContexteDeclarationTVA contexte )
        {
            // A null context is replaced only under the test flag, with random ids, so the
            // empty-id checks below still pass. Outside tests, a null context throws.
            if ( contexte == null )
            {
                // On bypasse la cloture par les tests unitaires
                if ( TestUiFormProxy )
                {
                    contexte = new ContexteDeclarationTVA( new ParametreDeclarationTVA() );
                    contexte.Parametre.DeclarationTVAId = Guid.NewGuid();
                    contexte.Parametre.DossierId = Guid.NewGuid();
                    contexte.Parametre.ExerciceId = Guid.NewGuid();
                }
                else
                {
                    throw new ArgumentNullException( "contexte", "ClotureDeclarationTVAModule.InitialiserContexte" );
                }
            }
            // Every missing or empty id raises the same ArgumentNullException on "contexte", so
            // the message does not say which id was missing.
            if ( contexte.Parametre == null )
            {
                throw new ArgumentNullException( "contexte", "ClotureDeclarationTVAModule.InitialiserContexte" );
            }

            if ( contexte.Parametre.DeclarationTVAId.Equals( Guid.Empty ) )
            {
                throw new ArgumentNullException( "contexte", "ClotureDeclarationTVAModule.InitialiserContexte" );
            }

            if ( contexte.Parametre.DossierId.Equals( Guid.Empty ) )
            {
                throw new ArgumentNullException( "contexte", "ClotureDeclarationTVAModule.InitialiserContexte" );
            }

            if ( contexte.Parametre.ExerciceId.Equals( Guid.Empty ) )
            {
                throw new ArgumentNullException( "contexte", "ClotureDeclarationTVAModule.InitialiserContexte" );
            }

            // The order matters. Advances are generated and possibly saved before the return is
            // loaded, so the loaded return already includes them. With interop enabled, they are
            // then recorded on the filing data that the load created.
            Boolean passeOk = GenererListeAcomptesTVA( contexte.Parametre.DossierId, contexte.Parametre.DeclarationTVAId );
            // Chargement ClotureDeclarationTVAUI
            if ( passeOk )
            {
                passeOk = ChargerClotureDeclarationTVA( contexte.Parametre.DossierId, contexte.Parametre.DeclarationTVAId );
            }

            // CurrentItem.Teletransmission is set only by the load below when interop is allowed.
            // That is why this call depends on passeOk and on the same flag.
            if ( passeOk && ApplicationHelper.EstInteropAutorise )
            {
                passeOk = CheckBusinessResult( CurrentItem.Teletransmission.EnregistrerAcomptes() );
            }

        }

        /// <summary>
        /// Charge la cloture de déclaration de TVA recherchée
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="declarationId">L'id de la déclaration</param>
        /// <returns>Vrai si la structure retournée par ChargerClotureDeclarationTVA est global à blanc (IsSuccess   à vrai)</returns>
        private Boolean ChargerClotureDeclarationTVA( Guid dossierId, Guid declarationId )
        {
            // Each step merges into retour and runs only while retour is a success. The first
            // failure therefore stops all later loads, while the entity and rights are still reset
            // below.
            BusinessResult retour = new BusinessResult();

            // Affichage du pictogramme d attente
            Wait.EnableWaitStatus();
            try
            {

                ClotureDeclarationTVAUI clotureDeclarationTVA = null;

                //Récupération de la déclaration de TVA
                BusinessResult<DeclarationTVA> declarationTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(
                    dossierId,
                    declarationId,
                    NiveauContenuDeclarationTVA.NETVA
                    );
                retour.Merge( declarationTVA );

                //Si on est en succes. On construit la clotureDeclarationTVA
                if ( retour.IsSuccess && declarationTVA.Value != null )
                {
                    clotureDeclarationTVA = new ClotureDeclarationTVAUI();
                    clotureDeclarationTVA.DeclarationTVA = declarationTVA.Value;

                    //Récupération de la liste des déclaration TVA de l'entreprise
                    //selon les règles de calcul de la date de référence de TVA
                    BusinessResult<List<DeclarationTVA>> listDeclarationExistant = this.DeclarationTVADataProvider.ChargerDeclarationsEntreprise( dossierId );
                    // The list is stored even when the call fails. It feeds the right checks and
                    // the date check in NouvDateRefTVAProperty_Changing.
                    _listeDeclarationTVA = listDeclarationExistant.Value;
                    retour.Merge( listDeclarationExistant );

                    //Si on est en succes
                    if ( retour.IsSuccess && listDeclarationExistant.Value != null )
                    {
                        //Récupération de la liste des exercices
                        BusinessResult<List<Exercice>> listeExercice = ExerciceDataProvider.ChargerListeExercice( clotureDeclarationTVA.DeclarationTVA.DossierId );
                        retour.Merge( listeExercice );

                        //Si on est en succes
                        if ( retour.IsSuccess )
                        {
                            //Init date ref TVA
                            clotureDeclarationTVA.NouvDateRefTVA = ClotureDeclarationTVARules.CalculerNouvDateRefTVA(
                                InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).DateReferenceTVA,
                                clotureDeclarationTVA.DeclarationTVA,
                                listDeclarationExistant.Value,
                                listeExercice.Value );
                        }
                    }

                    //Teletransmission
                    if ( retour.IsSuccess && ApplicationHelper.EstInteropAutorise )
                    {
                        BusinessResult<TeletransmissionUI> resTeletransmission = TeletransmissionUIRules.InitialisationContexte( this, declarationTVA.Value, null );
                        retour.Merge( resTeletransmission );
                        if ( retour.IsSuccess )
                        {
                            clotureDeclarationTVA.Teletransmission = resTeletransmission.Value;
                        }
                    }

                }

                //Fin edition de la clotureDeclarationTVA
                if ( IsEditing )
                {
                    EndEdit();
                }

                //Mise en place de la clotureDeclarationTVA
                CurrentEntity = clotureDeclarationTVA;

                // Récupération des types d'autorisation
                InitialiserRightType();

                if ( retour.IsSuccess )
                {
                    //Définition du compte OD de TVA
                    BusinessResult<Guid?> resJournalEcritureRegul = DefinirJournalOdTva( declarationTVA.Value );
                    retour.Merge( resJournalEcritureRegul );
                    if ( retour.IsSuccess )
                    {
                        // SetValueWithoutEdit sets the journal without opening an edit, so loading
                        // does not mark the item as modified. A null journal id is written the
                        // same way.
                        CurrentItem.SetValueWithoutEdit( ClotureDeclarationTVAUIView.JournalEcriRegulIdProperty, resJournalEcritureRegul.Value );
                    }
                }
            }
            finally
            {
                // On désactive le mode d'attente
                Wait.DisableWaitStatus();
            }

            return CheckBusinessResult( retour );
        }

        /// <summary>
        /// Géne la liste d'acompte TVA à confirmer par l'utilistaur puis la sauvegarde
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="declarationTvaId">l'id de la différation TVA</param>
        /// <returns>vrai  si le chargement c'est terminé avec succés</returns>
        private Boolean GenererListeAcomptesTVA( Guid dossierId, Guid declarationTvaId )
        {
            BusinessResult retour = new BusinessResult();

            // The flag is cleared on every call, so it shows only whether this run saved advances
            // that the user accepted.
            _notifierDonneesParametrees = false;
            // Affichage du pictogramme d attente
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult<List<AcompteTVA>> listeAcompteTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.GenererListeAcomptesTVA( dossierId, declarationTvaId );
                retour.Merge( listeAcompteTVA );

                // A null or empty list means there is nothing to confirm, and the method succeeds
                // silently.
                if ( retour.IsSuccess && !listeAcompteTVA.Value.IsNullOrEmpty() )
                {
                    _notifierDonneesParametrees = true;

                    // On désactive le mode d'attente
                    Wait.DisableWaitStatus();

                    MessageBoxResult retourQuestion;
                    try
                    {
                        retourQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_AcomptesTVADejaGeneres, MessageBoxButton.YesNo );
                    }
                    finally
                    {
                        // On active le mode d'attente
                        Wait.EnableWaitStatus();
                    }

                    if ( retourQuestion == MessageBoxResult.Yes )
                    {
                        //on enregistre la liste des acomptes 
                        BusinessResult resCRUDlisteAcompteTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerListeAcompteTVA( dossierId, listeAcompteTVA.Value );
                        retour.Merge( resCRUDlisteAcompteTVA );
                    }
                    else
                    {
                        _notifierDonneesParametrees = false;
                    }
                }
            }
            finally
            {
                // On désactive le mode d'attente
                Wait.DisableWaitStatus();
            }

            return CheckBusinessResult( retour );
        }

        /// <summary>
        /// Définit le compte OD de TVA
        /// </summary>
        /// <param name="declarationTva">La déclaration de TVA</param>
        /// <returns>Le journal</returns>
        private BusinessResult<Guid?> DefinirJournalOdTva( DeclarationTVA declarationTva )
        {
            BusinessResult<Guid?> retour = new BusinessResult<Guid?>();
            // An existing adjustment entry wins. Its journal is reused so that a new generation
            // goes to the same journal. Otherwise, the default journal from the VAT preferences is
            // used.
            if ( declarationTva.EcriRegulId.HasValue )
            {
                // Mise en cohérence du journal d'écriture de régule avec celui de l'écriture de régule actuel
                BusinessResult<Ecriture> resEcriRegul = EcritureDataProvider.ChargerEcriture( declarationTva.DossierId, declarationTva.EcriRegulId.Value,
                    NiveauContenuEcriture.Infos, NiveauContenuMouvement.Null );
                retour.Merge( resEcriRegul );
                if ( retour.IsSuccess && resEcriRegul.Value != null )
                {
                    BusinessResult<EcriRegulUI> resEcriRegulUi = EcriRegulUITransformation.EcritureVersEcriRegulUI( resEcriRegul.Value );
                    retour.Merge( resEcriRegulUi );
                    if ( retour.IsSuccess && resEcriRegulUi.Value != null )
                    {
                        retour.Value = resEcriRegulUi.Value.JournaId;
                    }
                }
            }
            else
            {
                // Initialisation du journal d'écriture de régule en préference
                BusinessResult<CO_PrefTVA> resTvaPref = TVAPrefDataProvider.ChargerSynthese( declarationTva.DossierId );
                // A failed preference load, or a blank default journal code, is not reported. The
                // result stays a success with a null Value, so no journal is selected.
                if ( resTvaPref.IsSuccess && resTvaPref.Value != null && !String.IsNullOrWhiteSpace( resTvaPref.Value.JournalDefautEcriRegul ) )
                {
                    BusinessResult<Journal> resJournal;
                    // Guid.Empty is returned when no financial year covers the declaration date.
                    // The journal calls then receive that value.
                    Guid exerciceId = GetExerciceIdDeclaration();
                    // Pour l'instant pas de fermeture des journaux, le journal doit exister (sinon ce n'est pas normal)
                    if ( ClotureDeclarationTVARules.EstPossibleGenererEcriRegul( declarationTva.EtatDecl, declarationTva.ModeCalcul ) && GenererEcriRegulRightType == RightType.Update )
                    {
                        // Il est nécessaire de recréer le journal pour les régulations
                        resJournal = JournalDataProvider.ChargerCreerJournalParCode(
                            declarationTva.DossierId,
                            exerciceId,
                            resTvaPref.Value.JournalDefautEcriRegul,
                            InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TailleNumeroCompte );
                    }
                    else
                    {
                        // Il n'est pas nécessaire de recréer le journal pour les déclarations en consultation
                        resJournal = JournalDataProvider.ChargerJournal( declarationTva.DossierId, exerciceId, resTvaPref.Value.JournalDefautEcriRegul );
                    }
                    if ( resJournal.IsSuccess && resJournal.Value != null )
                    {
                        retour.Value = resJournal.Value.Id;
                    }
                }
            }
            return retour;
        }

        #endregion

        #region Droits

        /// <summary>
        /// Obtient ou définit les droits de générer l'écriture de régularisation
        /// </summary>
        public RightType GenererEcriRegulRightType
        {
            get { return GetValue( GenererEcriRegulRightTypeProperty ); }
            set { SetValue( GenererEcriRegulRightTypeProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit les droits de consultation de l'écriture de régularisation
        /// </summary>
        public RightType EcriRegulGenereeRightType
        {
            get { return GetValue( EcriRegulGenereeRightTypeProperty ); }
            set { SetValue( EcriRegulGenereeRightTypeProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit les droits d'accès à la nouvelle date de référence de TVA
        /// </summary>
        public RightType NouvDateRefTVARightType
        {
            get { return GetValue( NouvDateRefTVARightTypeProperty ); }
            set { SetValue( NouvDateRefTVARightTypeProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit les droits de génération des EDI
        /// </summary>
        public RightType GenererEdiRightType
        {
            get { return GetValue( GenererEdiRightTypeProperty ); }
            set { SetValue( GenererEdiRightTypeProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit les droits de chaînage
        /// </summary>
        public RightType EnchainerClotureRegulRightType
        {
            get { return GetValue( EnchainerClotureRegulRightTypeProperty ); }
            set { SetValue( EnchainerClotureRegulRightTypeProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit les droits de validation
        /// </summary>
        public RightType EstDeclCandidateAValidationRightType
        {
            get { return GetValue( EstDeclCandidateAValidationRightTypeProperty ); }
            set { SetValue( EstDeclCandidateAValidationRightTypeProperty, value ); }
        }

        /// <summary>
        /// Obtient ou définit les droits de validation définitive obligatoire
        /// </summary>
        public RightType EstValidationDefinitiveObligatoireRightType
        {
            get { return GetValue( EstValidationDefinitiveObligatoireRightTypeProperty ); }
            set { SetValue( EstValidationDefinitiveObligatoireRightTypeProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit les droits de validation définitive
        /// </summary>
        public RightType ExisteValidationDefinitiveRightType
        {
            get { return GetValue( ExisteValidationDefinitiveRightTypeProperty ); }
            set { SetValue( ExisteValidationDefinitiveRightTypeProperty, value ); }
        }

        /// <summary>
        /// Initialisation des droits des boutons
        /// </summary>
        private void InitialiserRightType()
        {
            // Every right falls back to NoMatter when there is no loaded return. The commands are
            // refreshed at the end so their CanExecute sees the new rights.
            Boolean existeEnCoursCreation = CurrentItem != null && CurrentItem.DeclarationTVA != null;

            GenererEcriRegulRightType = ( existeEnCoursCreation && ClotureDeclarationTVAUIRules.EstAfficheeGenerationRegulTVA(
                CurrentItem.DeclarationTVA.ModeCalcul ) ? RightType.Update : RightType.None );

            EcriRegulGenereeRightType = ( existeEnCoursCreation && ClotureDeclarationTVARules.EstGenereeEcriRegul( CurrentItem.DeclarationTVA.EcriRegulId ) ?
                RightType.ReadOnly : RightType.None );

            // The validation rights are recomputed only when a return is loaded. With no return,
            // they keep their previous values.
            if ( existeEnCoursCreation )
            {
                InitialiserRightTypePourValidationEcritures();
            }

            NouvDateRefTVARightType = ( existeEnCoursCreation && ClotureDeclarationTVAUIRules.EstAfficheeNouvDateRefTVA(
                CurrentItem.DeclarationTVA.ModeCalcul, this._listeDeclarationTVA ) ? RightType.Update : RightType.None );

            // EstTeleExcluDmdeTrav is read only when the earlier conditions hold, because its
            // getter dereferences CurrentItem.DeclarationTVA.Entity. If its load failed, it stays
            // null and the filing right is NoMatter.
            GenererEdiRightType = ( ApplicationHelper.EstInteropAutorise && existeEnCoursCreation && CurrentItem.DeclarationTVA.Entity != null && EstTeleExcluDmdeTrav != null ?
                ClotureDeclarationTVAUIRules.EstVisibleGenerationEdi( CurrentItem.DeclarationTVA.Entity, EstTeleExcluDmdeTrav.Value ) : RightType.None );

            EnchainerClotureRegulRightType = ( ManagerDroitsCompta.Droit( IdentifiantsFonctionnalites.TVA.TVADeclaration ) ?
                RightType.Update : RightType.None );

            GenererEcriRegulCommand.Refresh();
            CloturerDeclTVACommand.Refresh();
            CloturerGlobalDeclTVACommand.Refresh();
            ValiderDefEcrDeclTVACommand.Refresh();
        }

        /// <summary>
        /// Initialisation des droits pour la validation des écritures de TVA
        /// </summary>
        private void InitialiserRightTypePourValidationEcritures()
        {
            // Est-ce candidate à la validation
            BusinessResult<DPEntreprise> resDossierPerm = InstanceFor<DPEntrepriseDataProvider>( DPEntrepriseDataProvider.Description ).ChargerDPEntreprise( CurrentItem.DeclarationTVA.DossierId );
            if ( CheckBusinessResult( resDossierPerm ) && resDossierPerm.Value != null )
            {
                // This right depends on the tax regime code held in the permanent file. If that
                // load fails, the right keeps its previous value, and the mandatory check below
                // reads that value.
                EstDeclCandidateAValidationRightType = ( ClotureDeclarationTVARules.EstDeclarationTVACandidateAValidation(
                    CurrentItem.DeclarationTVA.ModeCalcul,
                    resDossierPerm.Value.CodeRegimeFiscal ) ? RightType.Update : RightType.None );
            }

            // Est-elle obligatoire
            BusinessResult<CO_PrefTVA> resTvaPref = InstanceFor<TVAPrefDataProvider>( TVAPrefDataProvider.Description ).ChargerSynthese( CurrentItem.DeclarationTVA.DossierId );
            if ( CheckBusinessResult( resTvaPref ) && resTvaPref.Value != null )
            {
                // Definitive validation is required only when the return is a candidate, the
                // preference asks for it, the rule accepts the validation date, and the return is
                // not validated yet. A null preference counts as false.
                EstValidationDefinitiveObligatoireRightType = ( ClotureDeclarationTVARules.EstValidationDefinitiveTVAObligatoire(
                    EstDeclCandidateAValidationRightType.Equals( RightType.Update ),
                    resTvaPref.Value.ValidationDefEcrTVA.GetValueOrDefault(),
                    CurrentItem.DeclarationTVA.DtValidationDefinitive ) && !CurrentItem.DeclarationTVA.EstValidationDefinitive.GetValueOrDefault() ?
                    RightType.Update : RightType.None );
                ExisteValidationDefinitiveRightType = ( CurrentItem.DeclarationTVA.DtValidationDefinitive != null ? RightType.Update : RightType.None );
            }
        }

        /// <summary>
        /// Accesseur pour savoir si la déclaration doit être traité par teleexclusivement en demande de travaux
        /// </summary>
        /// <remarks>Cette propriété permet de mettre en cache le résultat après l'avoir récupéré dans la base une fois.</remarks>
        private Boolean? EstTeleExcluDmdeTrav
        {
            get
            {
                // Only a successful load is cached. After a failure the value stays null, so the
                // next read queries the service again.
                if ( !estTeleExcluDmdeTrav.HasValue )
                {
                    BusinessResult<Boolean> retour = ServiceProviderHelper<IDeclarationTVAService>.Instance.EstTeletransmissionExclusiveEnDemandeTravaux( CurrentItem.DeclarationTVA.Entity.DossierId );
                    if ( CheckBusinessResult( retour ) )
                    {
                        estTeleExcluDmdeTrav = retour.Value;
                    }
                }
                return estTeleExcluDmdeTrav;
            }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient le journal d'enregistrement de l'écriture de régule
        /// </summary>
        [DependOn( "CurrentItem.JournalEcriRegulId" )]
        public Journal JournalEcriRegul
        {
            get
            {
                Journal retour = null;

                // The journal is loaded on every read, and this property is re-evaluated when
                // JournalEcriRegulId changes. Any failure or missing journal gives null.
                if ( CurrentItem != null )
                {
                    if ( CurrentItem.JournalEcriRegulId != null )
                    {
                        BusinessResult<Journal> resJournal = JournalDataProvider.ChargerJournal( CurrentItem.DeclarationTVA.DossierId, GetExerciceIdDeclaration(), CurrentItem.JournalEcriRegulId.Value );
                        if ( CheckBusinessResult( resJournal ) )
                        {
                            if ( resJournal.Value != null )
                            {
                                retour = resJournal.Value;
                            }
                        }
                    }
                }

                return retour;
            }
        }

        /// <summary>
        /// Obtient - à titre informatif l'écriture de régule éventuellement chargée
        /// </summary>
        private Ecriture EcriRegul
        {
            get
            {
                // Each read reloads the entry with its lines. A failed load gives null, and
                // VerifierEcritureValidee treats null as not validated.
                if ( CurrentItem.DeclarationTVA.EcriRegulId != null )
                {
                    BusinessResult<Ecriture> resEcritureRegule = EcritureDataProvider.ChargerEcriture( CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.EcriRegulId.Value,
                        NiveauContenuEcriture.Metier, NiveauContenuMouvement.Metier );
                    if ( resEcritureRegule.IsSuccess )
                    {
                        return resEcritureRegule.Value;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// indication sur la notification de l'enregistrement de l'acompte
        /// </summary>        
        public Boolean NotifierDonneesParametrees
        {
            get { return _notifierDonneesParametrees; }
        }

        /// <summary>
        /// Obtient l'adresse de l'aide en ligne
        /// </summary>
        public static string LienAideEnLigne
        {
            get
            {
                if ( ApplicationHelper.ModeFonctionnement.Equals( ModeFonctionnementApplication.Individuel ) )
                {
                    return AideEnLigneRules.ConstruireAdresseVersionnee( "TVA_Url_Indiv" );
                }
                else
                {
                    return AideEnLigneRules.ConstruireAdresseVersionnee( "TVA_Url" );
                }
            }
        }

        /// <summary>
        /// Obtient ou définit si le module est utilisé par les tests unitaires
        /// </summary>
        public Boolean TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }
        #endregion

        #region Méthode

        /// <summary>
        /// Fournit l'id de l'exercice pour la déclaration courante
        /// </summary>
        /// <returns>Si l'on peut calculer la date, l'id de l'exercice, sinon Guid.Empty</returns>
        private Guid GetExerciceIdDeclaration()
        {
            if ( CurrentItem != null && CurrentItem.DeclarationTVA != null )
            {
                // Chargement exercice à afficher
                BusinessResult<Exercice> resExerciceCourant = ExerciceDataProvider.ChargerExerciceParDate( CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.DateDeclaration.Value );
                if ( CheckBusinessResult( resExerciceCourant ) && resExerciceCourant.Value != null )
                {
                    return resExerciceCourant.Value.Id;
                }
            }
            return Guid.Empty;
        }

        #region Evenements

        /// <summary>
        /// Déclenche la valeur du filtre exercice par défaut sur la lookup
        /// </summary>
        private void JournalLookupModule_Initialize( object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e )
        {
            //Filtres sur le journal
            e.Params.Filtres.DossierId = CurrentItem.DeclarationTVA.DossierId;
            e.Params.Filtres.ExerciceId = GetExerciceIdDeclaration();
            e.Params.Filtres.EstMensuel = false;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.ActiverGestionEtalon = true;

            // Only OD journals of these two entry classes are offered. Non-monthly journals of the
            // declaration's financial year are kept, and automatic creation is allowed.
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.OD_HorsCatégo, ClasseEcriture.OD_Collaboratif };
        }

        /// <summary>
        /// Evenement du chargement de la propriété
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">e</param>
        private static void NouvDateRefTVAProperty_Changing( object sender, UpdatablePropertyChangingEventArgs<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, DateTime?> e )
        {
            if ( e.ProposedValue.HasValue )
            {
                // The handler is registered on a static property descriptor, so the module is
                // taken from the event arguments, not from this instance.
                ClotureDeclarationTVAModule breadCrump = ( (InputPropertyDescriptorEventArgs<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView>)e ).EntityView.Module as ClotureDeclarationTVAModule;

                // The proposed date must first fit the company's returns, and only then be on or
                // after the current reference date. The first failed check shows its message,
                // cancels the change, and stops.
                if ( !ClotureDeclarationTVARules.EstDateDeclTVANouvDateRefTVAOk( e.ProposedValue.Value, breadCrump._listeDeclarationTVA ) )
                {
                    DialogBox.ShowMessage( Cst_ResourcesContext + Cst_DateRefTVANonDateDeclTVAMessage, MessageBoxButton.OK );
                    e.CancelValue = true;
                    return;
                }

                if ( !ClotureDeclarationTVARules.EstNouvDateRefTVAPostOuEgalDateRefTVA( e.ProposedValue.Value,
                    breadCrump.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).DateReferenceTVA ) )
                {
                    //Ne peut pas être antérieur à la date de référence TVA.
                    DialogBox.ShowMessage( Cst_ResourcesContext + Cst_DateRefTVANonPosterieureMessage, MessageBoxButton.OK );
                    e.CancelValue = true;
                }
            }
        }

        #region Commande Détail TVA non réglée
        /// <summary>
        /// Commande d'affichage du détail de la TVA non réglée
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand DetailTVANonRegleeCommand
        {
            get { return GetValue( DetailTVANonRegleeCommandProperty ); }
        }

        /// <summary>
        /// Methode d'état possible du bouton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void DetailTVANonRegleeCommandProperty_CanExecute( object sender, ViewCommandCanExecuteEventArgs<ClotureDeclarationTVAModule> e )
        {
            e.CanExecute = ( e.EntityView.CurrentItem != null );
        }

        /// <summary>
        /// Méthode appelé sur click sur le bouton d'action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void DetailTVANonRegleeCommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<ClotureDeclarationTVAModule> e )
        {
            // Affichage du pictogramme d attente
            Wait.EnableWaitStatus();
            try
            {
                e.EntityView.AfficherDetailCptTiers( e.EntityView.CurrentItem );
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Affiche le formulaire de détails des comptes tiers concernés par la déclaration en cours
        /// </summary>
        /// <param name="clotureDeclarationTVA">La cloture de déclaration de TVA</param>
        private void AfficherDetailCptTiers( ClotureDeclarationTVAUIView clotureDeclarationTVA )
        {
            if ( clotureDeclarationTVA != null )
            {
                // Without a declaration date, or without a financial year that is not closed on
                // that date, nothing is shown and no message appears.
                if ( clotureDeclarationTVA.DeclarationTVA.DateDeclaration.HasValue )
                {
                    // Récupération de l'exercice
                    BusinessResult<Exercice> exercice = ExerciceDataProvider.ChargerExerciceParDate(
                        new FiltreExercice() { DossierId = clotureDeclarationTVA.DeclarationTVA.DossierId, EtatExercice = FiltreEtatExercice.UnAUn }, //Filtre sur les Exercice(Non Clôturés ou Préclôturés)
                        clotureDeclarationTVA.DeclarationTVA.DateDeclaration.Value );
                    if ( CheckBusinessResult( exercice ) && exercice.Value != null )
                    {
                        // Récupération de des informations sur la déclaration de TVA
                        ParametreDeclarationTVACompteTiers parametrage = new ParametreDeclarationTVACompteTiers()
                        {
                            DossierId = clotureDeclarationTVA.DeclarationTVA.DossierId,
                            ExerciceId = exercice.Value.Id,
                            DeclarationTVAId = clotureDeclarationTVA.DeclarationTVA.Id,
                            DateDeclaration = clotureDeclarationTVA.DeclarationTVA.DateDeclaration.Value,

                        };

                        ConsultationTVANonRegleeFormProxy.Instance.Show( new ContexteInformationBase<ParametreDeclarationTVACompteTiers>( parametrage ) );
                    }
                }
            }
        }

        /// <summary>
        /// Constitue une figée avant de passer en modifiable, pour les Etats Financiers
        /// </summary>
        /// <returns>Un résultat de fonction</returns>
        private BusinessResult FigerDonneesParametreesEtatsFinanciers()
        {
            //Alimenter l'UtiliserValeurs pour rendre modifiable les données
            BusinessResult<ContexteTravail> retour = PreparerContexteTravail();
            if ( retour.IsSuccess )
            {
                BusinessResult<UtiliserValeursClient> resUtiliserValeurs = UtiliserValeursClient.Creer( retour.Value );
                retour.Merge( resUtiliserValeurs );
                if ( retour.IsSuccess )
                {
                    // The freeze is applied to the VAT menu processes. Any failure is merged into
                    // the returned result.
                    retour.Merge( resUtiliserValeurs.Value.FigerProcessusPourMenuId( DonneesParametreesTVARules.CstMENUTVA, false ) );
                }
            }

            return retour;
        }

        /// <summary>
        /// Prépare le contexte de travail pour l'écriture de régul de TVA avec l'enregistrement d'un contexte de travail
        /// </summary>
        /// <returns>Le contexte de travail</returns>
        private BusinessResult<ContexteTravail> PreparerContexteTravail()
        {
            BusinessResult<ContexteTravail> retour = new BusinessResult<ContexteTravail>();

            //Création du contexte de travail
            retour.Value = DonneesParametreesTVARules.ContexteTravailDecl( ClientContext.Current.DomainId, CurrentItem.DeclarationTVA.Entity );

            //Mise à jour du context de l'application
            DonneesParametreesTVARules.MettreAJourContexteApplication(
                retour.Value,
                EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                EntreeComptaUIContext.DefaultContext.DateJour,
                EntreeComptaUIContext.DefaultContext.NomApplication,
                Lanlavik.Progiciel.Windows.Application.Current.ApplicationVersion.ToString(),
                ApplicationHelper.ProgramPath );

            //Ajout du contexte comptable comme attendu par la destination EDI Comptabilité
            BusinessResult<DonneeParamCTXComptaMetierNonRequete> resContexte =
                    ServiceProviderHelper<IDestinataireEDIService>.Instance.MettreAJourContexteTravailPourDossierPermanent( retour.Value );
            retour.Merge( resContexte );
            // The period is set only after the accounting context is attached. On failure, Value
            // keeps the context that was only partly filled.
            if ( retour.IsSuccess )
            {
                retour.Value.ContexteEdition.ContexteComptaMetier = resContexte.Value;
                DonneesParametreesTVARules.MettreAJourContextePeriode( retour.Value );
            }

            return retour;
        }

        #endregion

        #region Commande générer l'écriture de regul

        /// <summary>
        /// Emplacement pour générer l'écriture de regul
        /// </summary>
        [DependOn( "CurrentItem.JournalEcriRegulId" )]
        public ViewCommand GenererEcriRegulCommand
        {
            get { return GetValue( GenererEcriRegulCommandProperty ); }
        }

        /// <summary>
        /// Methode d'état possible du bouton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void GenererEcriRegulCommandProperty_CanExecute( object sender, ViewCommandCanExecuteEventArgs<ClotureDeclarationTVAModule> e )
        {
            ClotureDeclarationTVAModule breadCrump = e.EntityView;
            e.CanExecute = ( breadCrump.CurrentItem != null && breadCrump.CurrentItem.DeclarationTVA != null &&
                ClotureDeclarationTVAUIRules.EstPossibleGenererEcriRegul( breadCrump.CurrentItem.JournalEcriRegulId,
                breadCrump.CurrentItem.DeclarationTVA.EtatDecl, breadCrump.CurrentItem.DeclarationTVA.ModeCalcul ) );
        }

        /// <summary>
        /// Vérifie dans l'écriture de régularisation existante si ses mouvements sont validés,
        /// qu'il soit validé ou verrouillé
        /// </summary>
        /// <remarks>Il est plus performant de faire un any que de sélectionner les mouvements décochés, la requete sera annulée dès que possible</remarks>
        /// <param name="ecriRegul">La régularisation à analyser</param>
        /// <returns>Vrai s'il existe des mouvements validés dans la régularisation</returns>
        private static Boolean VerifierEcritureValidee( Ecriture ecriRegul )
        {
            // An entry counts as validated when its extra data is marked valid or has a validation
            // date, or when any of its lines is locked. Any stops at the first locked line. A line
            // with null MvtInfosComplementaire would throw here.
            return ecriRegul != null &&
                ( ( ecriRegul.EcritureInfosComplementaire != null && ( ecriRegul.EcritureInfosComplementaire.EstValide || ecriRegul.EcritureInfosComplementaire.DateValidation.HasValue ) )
                || ( ecriRegul.ListeMouvement != null && ecriRegul.ListeMouvement.Any( mvt => mvt.MvtInfosComplementaire.EstVerrouille ) ) );
        }

        /// <summary>
        /// Méthode appelé sur click sur le bouton d'action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void GenererEcriRegulCommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<ClotureDeclarationTVAModule> e )
        {
            ClotureDeclarationTVAModule breadCrump = e.EntityView;
            bool ecritureGeneree;

            if ( breadCrump.ControlerGenerationEcriRegul() == MessageBoxResult.Yes )
            {
                //Génération de l'écriture de regularisation
                if ( breadCrump.GenererEcritureRegul( out ecritureGeneree ) & ecritureGeneree )
                {
                    //Recharger la déclaration de TVA
                    breadCrump.ChargerClotureDeclarationTVA( breadCrump.CurrentItem.DeclarationTVA.DossierId, breadCrump.CurrentItem.DeclarationTVA.Id );
                }
            }
        }
        #endregion

        #region Commande cloturer la TVA
        /// <summary>
        /// Emplacement pour cloturer la TVA
        /// </summary>
        public ViewCommand CloturerDeclTVACommand
        {
            get { return GetValue( CloturerDeclTVACommandProperty ); }
        }

        /// <summary>
        /// Methode d'état possible du bouton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void CloturerDeclTVACommandProperty_CanExecute( object sender, ViewCommandCanExecuteEventArgs<ClotureDeclarationTVAModule> e )
        {
            ClotureDeclarationTVAModule breadCrump = sender as ClotureDeclarationTVAModule;
            e.CanExecute = ( breadCrump.CurrentItem != null && breadCrump.CurrentItem.DeclarationTVA != null &&
                ClotureDeclarationTVAUIRules.EstPossibleCloturerDeclTVA( breadCrump.CurrentItem.NouvDateRefTVA,
                breadCrump.CurrentItem.DeclarationTVA.EtatDecl ) );
        }

        /// <summary>
        /// Méthode appelé sur click sur le bouton d'action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void CloturerDeclTVACommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<ClotureDeclarationTVAModule> e )
        {
            ClotureDeclarationTVAModule breadCrump = e.EntityView;

            // The first confirmation shows the declaration date. Each later question is asked only
            // while the answer is still Yes, so the first No cancels the closing.
            MessageBoxResult resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ConfirmerClotureQuestion,
                MessageBoxButton.YesNo, MessageBoxResult.Yes, breadCrump.CurrentItem.DeclarationTVA.DateDeclaration.ToShortDateString() );

            // Confirmation de la non clôture sur génération sans régule
            if ( resQuestion == MessageBoxResult.Yes && ClotureDeclarationTVAUIRules.EstAfficheeConfirmationClotureSansEcriRegul( breadCrump.CurrentItem.DeclarationTVA.ModeCalcul, breadCrump.CurrentItem.DeclarationTVA.EcriRegulId ) )
            {
                resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ClotureSansEcritureQuestion,
                    MessageBoxButton.YesNo, MessageBoxResult.Yes );
            }

            // Confirmation de la non clôture sur génération sans EDI
            if ( resQuestion == MessageBoxResult.Yes && ClotureDeclarationTVAUIRules.EstAfficheeConfirmationClotureSansGeneration( breadCrump.CurrentItem.DeclarationTVA.Entity, breadCrump.CurrentItem.Teletransmission != null ? breadCrump.CurrentItem.Teletransmission.ListeDestinataire : null ) )
            {
                resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ClotureSansGenerationQuestion,
                    MessageBoxButton.YesNo, MessageBoxResult.Yes );
            }

            if ( resQuestion == MessageBoxResult.Yes )
            {
                // Affichage du pictogramme d attente
                Wait.EnableWaitStatus();
                try
                {
                    // The closing reloads the return itself (recharger is true), so this handler
                    // does not reload.
                    breadCrump.CheckBusinessResult( breadCrump.CloturerDeclarationTVA( true ) );
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }
        #endregion

        #region Commande cloturer la TVA globalement
        /// <summary>
        /// Emplacement pour cloturer la TVA globalement
        /// </summary>
        public ViewCommand CloturerGlobalDeclTVACommand
        {
            get { return GetValue( CloturerGlobalDeclTVACommandProperty ); }
        }

        /// <summary>
        /// Methode d'état possible du bouton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void CloturerGlobalDeclTVACommandProperty_CanExecute( object sender, ViewCommandCanExecuteEventArgs<ClotureDeclarationTVAModule> e )
        {
            ClotureDeclarationTVAModule breadCrump = e.EntityView;

            e.CanExecute = ( breadCrump.CurrentItem != null && breadCrump.CurrentItem.DeclarationTVA != null &&
                ( ClotureDeclarationTVAUIRules.EstPossibleGenererEcriRegul( breadCrump.CurrentItem.JournalEcriRegulId,
                breadCrump.CurrentItem.DeclarationTVA.EtatDecl, breadCrump.CurrentItem.DeclarationTVA.ModeCalcul ) ||
                ClotureDeclarationTVAUIRules.EstPossibleCloturerDeclTVA( breadCrump.CurrentItem.NouvDateRefTVA,
                breadCrump.CurrentItem.DeclarationTVA.EtatDecl ) ) );
        }

        /// <summary>
        /// Méthode appelé sur click sur le bouton d'action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void CloturerGlobalDeclTVACommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<ClotureDeclarationTVAModule> e )
        {
            ClotureDeclarationTVAModule breadCrump = e.EntityView;
            // Consultation -> Annuler
            // Ecriture générée ou Génération d'écriture impossible + Pas de clôture -> Nothing
            // Ecriture générée ou Génération d'écriture impossible + Clôture -> Confirmation globale
            // Pas d'écriture crée + Pas de clôture -> Confirmation globale
            // Pas d'écriture crée ou Génération d'écriture impossible + Clôture -> Confirmation globale
            // Question Ecriture Validée pour contrepassation
            bool flagGenererEcritureRegul = ClotureDeclarationTVAUIRules.EstPossibleGenererEcriRegul( breadCrump.CurrentItem.JournalEcriRegulId, breadCrump.CurrentItem.DeclarationTVA.EtatDecl, breadCrump.CurrentItem.DeclarationTVA.ModeCalcul );
            bool flagCloturerDeclarationTVA = ClotureDeclarationTVAUIRules.EstPossibleCloturerDeclTVA( breadCrump.CurrentItem.NouvDateRefTVA, breadCrump.CurrentItem.DeclarationTVA.EtatDecl );
            MessageBoxResult yesNoBoxResult = MessageBoxResult.Yes;
            // Flags are computed once, before any dialog. The generation questions and the closing
            // confirmation both run before any work, so the user can cancel before anything is
            // written.
            if ( flagGenererEcritureRegul )
            {
                yesNoBoxResult = breadCrump.ControlerGenerationEcriRegul();
            }

            if ( yesNoBoxResult == MessageBoxResult.Yes && flagCloturerDeclarationTVA )
            {
                // Lancement de la clôture globale
                yesNoBoxResult = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ConfirmerClotureQuestion,
                MessageBoxButton.YesNo, MessageBoxResult.Yes, breadCrump.CurrentItem.DeclarationTVA.DateDeclaration.ToShortDateString() );
            }

            // Confirmation de la non clôture
            if ( yesNoBoxResult == MessageBoxResult.Yes && !flagGenererEcritureRegul &&
                ClotureDeclarationTVAUIRules.EstAfficheeConfirmationClotureSansEcriRegul( breadCrump.CurrentItem.DeclarationTVA.ModeCalcul, breadCrump.CurrentItem.DeclarationTVA.EcriRegulId ) )
            {
                yesNoBoxResult = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ClotureSansEcritureQuestion,
                    MessageBoxButton.YesNo, MessageBoxResult.Yes );
            }

            // Affichage du pictogramme d attente
            if ( yesNoBoxResult == MessageBoxResult.Yes )
            {
                Wait.EnableWaitStatus();
                try
                {
                    Boolean res = true;
                    //Génération de l'écriture de regularisation
                    if ( flagGenererEcritureRegul )
                    {
                        Boolean ecritureGeneree;
                        // Generation runs first, then the electronic filings, then the closing.
                        // The filings therefore include the new adjustment entry. A failure stops
                        // the later steps, and the result of generation alone does not decide the
                        // reload.
                        res = breadCrump.GenererEcritureRegul( out ecritureGeneree );
                    }
                    // Teletransmission
                    if ( res && ApplicationHelper.EstInteropAutorise )
                    {
                        // Si on a généré ou pas une écriture de régule, on peut générer les EDI à destination de d'autres applications
                        // S'il y a une génération d'écriture de régleul, elle a été faite précédemment
                        // Génération des EDI
                        BusinessResult resGenererEdi = breadCrump.CurrentItem.Teletransmission.GenererEdi( true );
                        // On désactive le mode d'attente pour afficher les messages à l'utilisateur
                        Wait.DisableWaitStatus();
                        try
                        {
                            // Gestion retour de l'EDI TVA
                            res = breadCrump.CheckBusinessResult( resGenererEdi );
                        }
                        finally
                        {
                            // On active le mode d'attente pour la suite des opérations
                            Wait.EnableWaitStatus();
                        }
                    }
                    // Clôture
                    if ( res && flagCloturerDeclarationTVA )
                    {
                        // Confirmation de la non clôture si génération EDI en échec
                        // OU si non activation des teletransmissions (mais option de régul nécessaire ?
                        if ( ApplicationHelper.EstInteropAutorise )
                        {
                            if ( ClotureDeclarationTVAUIRules.EstAfficheeConfirmationClotureSansGeneration( breadCrump.CurrentItem.DeclarationTVA.Entity, breadCrump.CurrentItem.Teletransmission != null ? breadCrump.CurrentItem.Teletransmission.ListeDestinataire : null ) )
                            {
                                // On désactive le mode d'attente pour afficher les messages à l'utilisateur
                                Wait.DisableWaitStatus();
                                try
                                {
                                    // Confirmation de la non clôture
                                    yesNoBoxResult = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ClotureSansGenerationQuestion,
                                        MessageBoxButton.YesNo, MessageBoxResult.Yes );
                                }
                                finally
                                {
                                    Wait.EnableWaitStatus();
                                }
                            }
                        }
                        // yesNoBoxResult is still Yes here unless the question about closing
                        // without filings was answered No. In that case the return stays open and
                        // res stays true, so it is reloaded.
                        if ( yesNoBoxResult == MessageBoxResult.Yes )
                        {
                            // Clôture
                            BusinessResult<Boolean> resClotureDeclaration = breadCrump.CloturerDeclarationTVA( false );
                            res = breadCrump.CheckBusinessResult( resClotureDeclaration ) && resClotureDeclaration.Value;
                        }
                    }

                    // Synthèse des opérations
                    if ( res )
                    {
                        //Recharger la déclaration de TVA
                        breadCrump.ChargerClotureDeclarationTVA( breadCrump.CurrentItem.DeclarationTVA.DossierId, breadCrump.CurrentItem.DeclarationTVA.Id );
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }

        /// <summary>
        /// Vérifie s'il existe des écritures saisies validées
        /// </summary>
        /// <returns>Message box result si l'on doit continuer la re-génération</returns>
        private MessageBoxResult ControlerGenerationEcriRegul()
        {
            MessageBoxResult resQuestion = MessageBoxResult.Yes;
            // An existing entry gets one of two questions, depending on whether it is validated.
            // The journal type is checked only after a Yes.
            if ( ClotureDeclarationTVARules.EstGenereeEcriRegul( CurrentItem.DeclarationTVA.EcriRegulId ) )
            {
                if ( VerifierEcritureValidee( EcriRegul ) )
                {
                    resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_ContrepasserEcritureValidee, MessageBoxButton.YesNo, MessageBoxResult.Yes );
                }
                else
                {
                    resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_RemplacerEcriRegulExistanteQuestion, MessageBoxButton.YesNo, MessageBoxResult.Yes );
                }
            }

            // Vérification du type du journal
            if ( resQuestion == MessageBoxResult.Yes && !ClotureDeclarationTVARules.EstJournalOD( JournalEcriRegul.TypeJournal ) )
            {
                resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + Cst_JournalNonODQuestion, MessageBoxButton.YesNo, MessageBoxResult.Yes );
            }

            return resQuestion;
        }
        #endregion

        #region Commande valider définitivement les écritures de la déclaration de TVA
        /// <summary>
        /// Emplacement pour valider définitivement les écritures de la déclaration de TVA
        /// </summary>
        public ViewCommand ValiderDefEcrDeclTVACommand
        {
            get { return GetValue( ValiderDefEcrDeclTVACommandProperty ); }
        }

        /// <summary>
        /// Methode d'état possible du bouton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void ValiderDefEcrDeclTVACommandProperty_CanExecute( object sender, ViewCommandCanExecuteEventArgs<ClotureDeclarationTVAModule> e )
        {
            e.CanExecute = ( e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.DeclarationTVA != null &&
                ClotureDeclarationTVARules.EstValidationDefinitiveTVAAccessible( e.EntityView.CurrentItem.DeclarationTVA.EtatDecl,
                e.EntityView.CurrentItem.DeclarationTVA.EstValidationDefinitive.GetValueOrDefault() ) );
        }

        /// <summary>
        /// Méthode appelé sur click sur le bouton d'action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void ValiderDefEcrDeclTVACommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<ClotureDeclarationTVAModule> e )
        {
            // The default answer is No, because definitive validation is not undone on this
            // screen.
            MessageBoxResult resQuestion = DialogBox.ShowMessage( Cst_ResourcesContext + ".ConfirmerValidationEcritures",
                MessageBoxButton.YesNo, MessageBoxResult.No );

            if ( resQuestion == MessageBoxResult.Yes )
            {
                // Affichage du pictogramme d attente
                Wait.EnableWaitStatus();
                try
                {
                    e.EntityView.CheckBusinessResult( ServiceProviderHelper<IDeclarationTVAService>.Instance.ValiderDefinitivementEcrituresDeclarationTVA(
                        e.EntityView.CurrentItem.DeclarationTVA.DossierId, e.EntityView.CurrentItem.DeclarationTVA.Id,
                        ( int ) e.EntityView.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TailleNumeroCompte ) );

                    e.EntityView.ChargerClotureDeclarationTVA( e.EntityView.CurrentItem.DeclarationTVA.DossierId,
                        e.EntityView.CurrentItem.DeclarationTVA.Id );
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }

        /// <summary>
        /// Effectue l'écriture de regularisation de TVA
        /// </summary>
        /// <returns>Booléen indiquant le résultat de l'opération</returns>
        private Boolean GenererEcritureRegul( out Boolean estEcritureGeneree )
        {
            Boolean retour = false;
            BusinessResult resultat = new BusinessResult();

            estEcritureGeneree = false;

            Wait.EnableWaitStatus();
            try
            {
                // Génération de l'écriture de régul
                BusinessResult<Guid?> resEcritRegul = ServiceProviderHelper<IDeclarationTVAService>.Instance.GenererEcritureRegulTVA( EntreeComptaUIContext.DefaultContext.CodeCollaborateur, CurrentItem.DeclarationTVA.DossierId, CurrentItem.JournalEcriRegulId.Value, CurrentItem.DeclarationTVA.Id,
                    InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TailleNumeroCompte );
                resultat.Merge( resEcritRegul );
                if ( resultat.IsSuccess )
                {
                    // A successful call may return no entry id. In that case nothing is updated,
                    // nothing is notified, and the out flag stays false, but the method still
                    // returns success.
                    if ( resEcritRegul.Value != null )
                    {
                        // The new id is written inside an edit on the return. With interop
                        // enabled, it is also written on the filing's copy, so later filings refer
                        // to the new entry.
                        CurrentItem.DeclarationTVA.BeginEdit();
                        CurrentItem.DeclarationTVA.EcriRegulId = resEcritRegul.Value;
                        if ( ApplicationHelper.EstInteropAutorise )
                        {
                            CurrentItem.Teletransmission.DeclarationTVA.EcriRegulId = resEcritRegul.Value;
                        }
                        CurrentItem.DeclarationTVA.EndEdit();
                        NotifierEcriture();
                        estEcritureGeneree = true;

                        // Rechargement des comptes sur exercice 1
                        BusinessResult<List<Exercice>> resListExercices = ExerciceDataProvider.ChargerListeExercice( CurrentItem.DeclarationTVA.DossierId );
                        resultat.Merge( resListExercices );
                        if ( resultat.IsSuccess && !resListExercices.Value.IsNullOrEmpty() )
                        {
                            // Accounts are reloaded asynchronously, and only for financial years
                            // in the AV_OUVERT state. Any other financial year keeps its cached
                            // accounts.
                            foreach ( Exercice exercice in resListExercices.Value.Where( ex => ex.EtatExerciceId == EtatExercice.Ouvert ) )
                            {
                                InstanceFor<CompteDataProvider>( CompteDataProvider.Description ).RechargerListeCompteAsync( CurrentItem.DeclarationTVA.DossierId, exercice.Id );
                            }
                        }
                    }
                    retour = true;
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            // The non-short-circuit & makes CheckBusinessResult run even when retour is false, so
            // any violation gathered in resultat is always reported. The method returns true only
            // if the service call succeeded and the account reload did not fail.
            return CheckBusinessResult( resultat ) & retour;
        }

        /// <summary>
        /// Cloture TVA
        /// </summary>
        /// <param name="recharger">Flag indiquant si l'on doit recharger la déclaration</param>
        /// <returns>Business result contenant le résultat de la cloture</returns>
        private BusinessResult<Boolean> CloturerDeclarationTVA( Boolean recharger )
        {
            // Résultat de la cloture/vérification
            BusinessResult<Boolean> resCloturerDeclaration = new BusinessResult<Boolean>();

            // Vérification si l'on est obligé de valider les écritures de TVA et si on a encore les droits pour le faire
            var continuerBoucleClotureTva = true; // Flag pour savoir si la verification a réussite ou non afin de cloturer ou non la déclaration
            // Closing is blocked only when definitive validation is required and has not been done
            // yet. If the user refuses to validate, continuerBoucleClotureTva stops the closing
            // but resCloturerDeclaration stays a success with Value false.
            if ( EstValidationDefinitiveObligatoireRightType.Equals( RightType.Update ) )
            {
                if ( !CurrentItem.DeclarationTVA.EstValidationDefinitive.GetValueOrDefault() )
                {
                    // En cas d'une cloture globale on demande à l'utilisateur si il accepte de valider ses écritures de TVA avant de cloturer la déclaration
                    if ( DialogBox.ShowMessage( Cst_ResourcesContext + ".ValidationEcritureObligatoire",
                        MessageBoxButton.YesNo, MessageBoxResult.No ).Equals( MessageBoxResult.Yes ) )
                    {
                        // Validation définitive de la déclaration de TVA
                        BusinessResult resValiderDefnitivementDeclaration = ServiceProviderHelper<IDeclarationTVAService>.Instance.ValiderDefinitivementEcrituresDeclarationTVA(
                            CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.Id, ( int ) InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TailleNumeroCompte );

                        resCloturerDeclaration.Merge( resValiderDefnitivementDeclaration );
                    }
                    else
                    {
                        // L'utilisateur refuse de valider définitivement la déclaration de TVA, on arrête la cloture de la déclaration de TVA
                        // La clôture n'est pas possible si l'utilisateur refuse la validation définitive de la déclaration de TVA alors que paraméter pour cela impérativement.
                        continuerBoucleClotureTva = false; // Arrêt de la clotureTva
                    }
                }
            }
            // Cloture de la déclaration           
            if ( resCloturerDeclaration.IsSuccess && continuerBoucleClotureTva )
            {
                // The result is replaced here, not merged. A violation recorded by the earlier
                // definitive validation could only reach this point if that validation had
                // succeeded, so none is lost.
                resCloturerDeclaration = ServiceProviderHelper<IDeclarationTVAService>.Instance.CloturerDeclarationTVA(
                    CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.Id, CurrentItem.NouvDateRefTVA.Value );

                // on libère le cache de date de reférence de tva
                InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).InvaliderDateReferenceTVA();

                if ( CheckBusinessResult( resCloturerDeclaration ) && resCloturerDeclaration.Value )
                {
                    // au enregistre les données figées dans l'état actuel sur la clotur 
                    resCloturerDeclaration.Merge( FigerDonneesParametreesEtatsFinanciers() );
                    // si on est résussi 
                    if ( resCloturerDeclaration.IsSuccess )
                    {
                        InstanceFor<UINotifier<InvaliderCacheArbreEventArgs>>( InvaliderArbreCacheNotifierDescription.InvaliderCacheArbreNotifierDescription ).Notify( new InvaliderCacheArbreEventArgs() );
                        InstanceFor<UINotifier<RafraichirEtatArbreEventArgs>>( RafraichirArbreEtatNotifierDescription.RafraichirEtatArbreNotifierDescription ).Notify( new RafraichirEtatArbreEventArgs() );
                        // Doit-on recharger la déclaration ?
                        if ( recharger )
                        {
                            ChargerClotureDeclarationTVA( CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.Id );
                        }
                        // Enregistrer les caractéristiques des déclarations de TVA selon la date de valeur pour optimisation dans le portail des metiers
                        NotifierCaracDeclTVA();
                    }
                }
            }
            // Only the first violation is compared, and the comparison uses the string forms of
            // the error kinds. If the return was opened again or deleted meanwhile, the screen
            // reloads so that it no longer shows the old state.
            if ( resCloturerDeclaration.Violations.Count > 0 )
            {
                if ( string.Equals( resCloturerDeclaration.Violations[ 0 ].ErrorKind.ToString( CultureInfo.CurrentCulture ), Lanlavik.Compta.Common.BusinessErrorKindsCompta.TVA.ClotureImpossibleCarDeclarationTVAOuverte.ToString( CultureInfo.CurrentCulture ) ) ||
                    string.Equals( resCloturerDeclaration.Violations[ 0 ].ErrorKind.ToString( CultureInfo.CurrentCulture ), Lanlavik.Compta.Common.BusinessErrorKindsCompta.TVA.DeclarationSupprimee.ToString( CultureInfo.CurrentCulture ) ) )
                    ChargerClotureDeclarationTVA( CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.Id ); //on recharge le formulaire car il y a eut une modif impactant l'enregistrement en cours
            }

            // The return cache is cleared on every path, including refusal and failure, so the
            // next load reads the returns fresh.
            DeclarationTVADataProvider.Clear();

            if ( resCloturerDeclaration.IsSuccess )
            {
                // Si on a clôturé alors que on a validé l'écriture pour les spécialisé par exemple 
                // On regarde au cas ou l'on en a dans la messagerie de travaux
                Wait.DisableWaitStatus();
                try
                {
                    EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
                }
                finally
                {
                    Wait.EnableWaitStatus();
                }
            }

            return resCloturerDeclaration;
        }
        #endregion
        #region Propriétés du DataProvider
        /// <summary>
        /// Get the JournalDataProvider 
        /// </summary>
        protected JournalDataProvider JournalDataProvider
        {
            get { return InstanceFor<JournalDataProvider>( JournalDataProvider.Description ); }
        }

        /// <summary>
        /// Get the ExerciceDataProvider 
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor<ExerciceDataProvider>( ExerciceDataProvider.Description ); }
        }

        /// <summary>
        /// Get the EcritureDataProvider 
        /// </summary>
        public EcritureDataProvider EcritureDataProvider
        {
            get { return InstanceFor<EcritureDataProvider>( EcritureDataProvider.Description ); }
        }

        /// <summary>
        /// Get the TVAPrefDataProvider 
        /// </summary>
        public TVAPrefDataProvider TVAPrefDataProvider
        {
            get { return InstanceFor<TVAPrefDataProvider>( TVAPrefDataProvider.Description ); }
        }

        /// <summary>
        /// Get the DossierDataProvider 
        /// </summary>
        public DossierDataProvider DossierDataProvider
        {
            get { return InstanceFor<DossierDataProvider>( DossierDataProvider.Description ); }
        }

        /// <summary>
        /// Get the DeclarationTVADataProvider 
        /// </summary>
        public DeclarationTVADataProvider DeclarationTVADataProvider
        {
            get { return InstanceFor<DeclarationTVADataProvider>( DeclarationTVADataProvider.Description ); }
        }

        /// <summary>
        /// Get the FormulaireTVADataProvider 
        /// </summary>
        public FormulaireTVADataProvider FormulaireTVADataProvider
        {
            get { return InstanceFor<FormulaireTVADataProvider>( FormulaireTVADataProvider.Description ); }
        }

        /// <summary>
        /// Get the CompteBancaireReleveBancaireDataProvider 
        /// </summary>
        public CompteBancaireReleveBancaireDataProvider CompteBancaireReleveBancaireDataProvider
        {
            get { return InstanceFor<CompteBancaireReleveBancaireDataProvider>( CompteBancaireReleveBancaireDataProvider.Description ); }
        }
        #endregion
        #endregion
        #endregion

        #region Notifications
        /// <summary>
        /// indique la manager de notification.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created lazily and listens only to manual entry changes, VAT
                // amount computation, and the saving of return characteristics. The constructor
                // already uses it to subscribe.
                if ( _notificationManager == null )
                {
                    _notificationManager = new NotificationManager();

                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.ModificationEcritureManuel |
                        TypeMessageNotification.CalculerMontantDeclarationTVA |
                        TypeMessageNotification.CaracteristiqueDeclTVA;
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Traite les messages reçus de façon synchrone
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Traite les messages reçus
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent( object sender, TraiterMessagesNotificationRecusEventArgs e )
        {
            // Lancement du calcul de la déclaration de TVa
            BusinessResult<Boolean> resUpdated = CalculDeclTvaServiceManager.CalculerDeclarationTVASiOuverte( CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.Id, ( int ) InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country );
            if ( CheckBusinessResult( resUpdated ) )
            {
                if ( resUpdated.Value )
                {
                    NotifierPointageTva();
                }

                ChargerClotureDeclarationTVA( CurrentItem.DeclarationTVA.DossierId, CurrentItem.DeclarationTVA.Id );

                InstanceFor<UINotifier<InvaliderCacheArbreEventArgs>>( InvaliderArbreCacheNotifierDescription.InvaliderCacheArbreNotifierDescription ).Notify( new InvaliderCacheArbreEventArgs() );
                InstanceFor<UINotifier<RafraichirEtatArbreEventArgs>>( RafraichirArbreEtatNotifierDescription.RafraichirEtatArbreNotifierDescription ).Notify( new RafraichirEtatArbreEventArgs() );
            }
        }

        /// <summary>
        /// Notifier que les donnees de l'ecriture ont ete modifiees
        /// </summary>
        private void NotifierEcriture()
        {
            NotificationManager.AjouterMessageAEnvoyer( TypeMessageNotification.ModificationEcritureManuel );
            NotificationManager.EnvoyerMessages();
        }

        /// <summary>
        /// Notifie l'enregistrement des caractéristiques des déclarations de TVA
        /// </summary>
        private void NotifierCaracDeclTVA()
        {
            NotificationManager.AjouterMessageAEnvoyer( TypeMessageNotification.CaracteristiqueDeclTVA );
            NotificationManager.EnvoyerMessages();
        }

        /// <summary>
        /// Notifie l'envoi d'un message de calcul du pointage TVA
        /// </summary>
        protected void NotifierPointageTva()
        {
            NotificationManager.AjouterMessageAEnvoyer( TypeMessageNotification.CalculerMontantDeclarationTVA );
            NotificationManager.EnvoyerMessages();
        }
        #endregion
    }
}
