#region INCLUDES

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Data;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe de base des différents modules de consultation des mouvements
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité du module.</typeparam>
    /// <typeparam name="TEntityView">Type de la vue de l'entité du module.</typeparam>
    /// <typeparam name="TFilterEntity">Type de l'entité de filtre du module.</typeparam>
    /// <typeparam name="TFilterEntityView">Type de la vue de l'entité de filtre du module</typeparam>
    [Guid("3E73DB62-64D6-4CB8-B100-34169CC9C97B")]
    public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>,
            IVueModule, INotificationModule
        where TEntity : class where TEntityView : ViewBase<TEntity>
        where TFilterEntity : FiltreConsultationMvt where TFilterEntityView : ViewBase<TFilterEntity>
    {
        #region CONSTANTES
        #region ConsultationMvtModuleBase
        private const string _cmdInteropWebAttacherDocuments = "AttachementListeDocumentId";
        #endregion ConsultationMvtModuleBase
        #endregion CONSTANTES

        #region CHAMPS D'INSTANCE

        private readonly Dictionary<Guid, Dictionary<DateTime, DateTime>> _listeHistoExercice = new Dictionary<Guid, Dictionary<DateTime, DateTime>>();

        /// <summary>
        /// Préférences générales de la firme utilisateur en cours.
        /// </summary>
        private CO_PrefGenerale _preferencesGenerales;

        #region ConsultationMvtModuleBase

        /// <summary>
        /// Gestion de la commande: attacher une liste de document à une ligne d'écriture de la bannette
        /// </summary>
        private DelegateCommand _attacherListeDocumentEcritureDepuisBannetteCommand;

        private WebInteropForm _pageAttachementDocumentBannette;

        private string _libelleAttacherListeDocument;
        private string _libelleConsulterDetacherListeDocument;
        private bool? _estGestionDocumentEnLigne;
        private bool? _estPossibleManipulerDocumentEcriture;
        private Dictionary<Guid, InfosEmplacementDocumentsGed> _dicoCheminGedComptaGene;
        private bool? _estControleAnalytiqueActif;

        /// <summary>
        /// champ spécifiant le nombre de décimal pour la saisie des prix unitaires
        /// </summary>
        private int? _nbDecimalePU;

        /// <summary>
        /// helper permettant de gérer les données des immo en cours de saisie
        /// </summary>
        private SaisieImmobilisationHelper _saisieImmobilisationHelper;


        private NotificationManager _notificationManager;
        private MettreFocusSurCelluleEnModification _mettreFocusCelluleEnModification;


        /// <summary>
        /// Period display history reused when applying the filter.
        /// </summary>
        private HistoriqueAffichagePeriode _histoAffichagePeriode;
        private bool? _estReaffichagePeriodeActif;
        #endregion ConsultationMvtModuleBase

        #endregion CHAMPS D'INSTANCE

        #region CONSTRUCTEURS

        /// <summary>
        /// Constructeur de <see cref="ConsultationMvtModuleBase&lt;TEntity, TEntityView, TFilterEntity, TFilterEntityView&gt;"/>.
        /// </summary>
        protected ConsultationMvtModuleBase()
        {
            // Active la gestion du mémorisation de l'état du dernier filtre appliqué dans la classe de base UIModuleBase
            EstGestionDernierFiltreApplique = true;

            // Rafraîchit les commandes lors de la sélection ou déselection d'une ligne (dont la valeur de la propriété IsSelected a changé.)
            EntityViewBase<LigneConsultationMvtUI>.IsSelectedProperty.Changed += IsSelectedProperty_Changed;
            // Handler de la notification des messages
            NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;

            #region Gestion de la notification de filtre non appliqué si l'utilisateur modifie la période de consultation
            // Initialiser la notification du filtre de consultation non appliqué après une modification d'une des dates du filtre
            FiltreConsultationMvtView.DateDebutProperty.Changed += CritereFiltreDateProperty_Changed;
            // Changing either date of the period, or the working period change counter below,
            // flags the filter as modified but not yet applied.
            FiltreConsultationMvtView.DateFinProperty.Changed += CritereFiltreDateProperty_Changed;

            //Idem pour les propriété de vérification de période
            FiltreConsultationMvtView.NbModifPeriodeTravailProperty.Changed += NbModifPeriodeTravailProperty_Changed;
            #endregion Gestion de la notification

            // The movement sort is applied again each time a saved grid format state is loaded,
            // because loading that state would otherwise replace it.
            Manager.AfterLoadFormatState += Manager_AfterLoadFormatState;
        }

        /// <summary>
        /// Méthode appelée lors de l'initialisation du module.
        /// </summary>
        public override void OnInitialized()
        {
            var context = UIContextBase<EntreeComptaUIContext>.GetContext(this);
            // External users get the period referentials translated before the base initialisation
            // runs.
            if (context != null && context.EstUtilisateurExterne)
            {
                // Traduit les clés des référentiels CFGIP
                TranslateFor(PeriodeTravailDataProvider.Description, PeriodeTravailCollaboratifDataProvider.Description);
            }

            base.OnInitialized();
        }
        #endregion CONSTRUCTEURS

        #region PROPRIETES STATIQUES

        public static bool EstDroitSaisieCollaboratif
        {
            get
            {
                // The result is cached in static fields, so it is shared by every module instance
                // and is checked only once per process. The flag is set only on success. After a
                // failure the violations are shown, the next read tries the service again, and
                // meanwhile the last stored value is returned.
                if (!_flagDroitSaisieCollaboratif)
                {
                    EntreeComptaUIContext uiContext = UIContextBase<EntreeComptaUIContext>.DefaultContext;
                    // Uses the default context, not this module's context, which is why the
                    // property can be static.
                    var resultat = ServiceProviderHelper<IDroitCollaboratifService>.Instance.ChargerListeDroitActifUtilisateurDossierCourant(uiContext.DossierId, uiContext.UtilisateurId, true);
                    if (resultat.IsSuccess)
                    {
                        _flagDroitSaisieCollaboratif = true;
                        _estDroitSaisieCollaboratif = DroitCollaboratifRules.VerifierDroitSaisieIW(resultat.Value);
                    }
                    else
                    {
                        UIBusinessResultHelper.ShowViolations(resultat, false);
                    }
                }

                return _estDroitSaisieCollaboratif;
            }
        }

        #endregion PROPRIETES STATIQUES

        #region PROPRIETES

        #region ConsultationMvtModuleBase

        /// <summary>
        /// Propriété permettant de savoir si la colonne Lettrage doit être affichée par dfaut ou non
        /// </summary>
        public virtual Visibility VisibiliteLigneLettrage { get; set; } = Visibility.Collapsed;

        /// <summary>
        /// Propriété qui renseigne le droit sur la colonne Code Lettrage
        /// </summary>
        public virtual RightType DroitColonneCodeLettrage { get; set; } = RightType.ReadOnly;

        /// <summary>
        /// Droit d'accès à la colonne Date Pointage (initialement : Read)
        /// </summary>
        public virtual RightType DroitColonneDatePointage { get; set; } = RightType.ReadOnly;
        #endregion ConsultationMvtModuleBase

        #region PROPRIETES ABSTRAITES

        /// <summary>
        /// Propriété en lecture seule :
        /// Droit d'accès à la colonne de quantité du module pour les écritures d'inventaire
        /// </summary>
        public abstract RightType DroitColonneQuantite { get; }

        /// <summary>
        /// Visibilité de la ligne de total de sélection
        /// </summary>
        public abstract Visibility VisibiliteLigneTotalSelection { get; }

        #endregion PROPRIETES ABSTRAITES

        #endregion PROPRIETES

        #region PROPRIETES PROTEGEES

        /// <summary>
        /// Fournisseur de données associé à l'entité Consultation
        /// </summary>
        protected ConsultationMvtDataProvider DataProvider
        {
            get
            {
                return InstanceFor(ConsultationMvtDataProvider.Description);
            }
        }

        /// <summary>
        /// Accesseur vers le fournisseur de données associé au référentiel <see cref="Exercice"/>.
        /// </summary>
        protected ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return InstanceFor(ExerciceDataProvider.Description);
            }
        }

        protected JournalDataProvider JournalDataProvider
        {
            get
            {
                return InstanceFor(JournalDataProvider.Description);
            }
        }

        protected CompteDataProvider CompteDataProvider
        {
            get { return InstanceFor(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Accesseur vers le fournisseur de données associé au référentiel périodes.
        /// </summary>       
        protected PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                return InstanceFor(PeriodeDataProvider.Description);
            }
        }

        /// <summary>
        /// Accesseur vers le fournisseur de données associé au référentiel comptes de contrat.
        /// </summary>
        protected CompteContratDataProvider CompteContratProvider => InstanceFor(CompteContratDataProvider.Description);

        /// <summary>
        /// Accesseur vers le fournisseur de données associé au référentiel des dossiers.
        /// </summary>
        protected DossierDataProvider DossierDataProvider
        {
            get
            {
                return InstanceFor(DossierDataProvider.Description);
            }
        }

        /// <summary>
        /// Accesseur vers le fournisseur de données associé au référentiel périodes de travail.
        /// </summary>
        protected PeriodeTravailDataProvider PeriodeTravailDataProvider
        {
            get
            {
                return InstanceFor(PeriodeTravailDataProvider.Description);
            }
        }

        /// <summary>
        /// Accesseur vers le fournisseur de données associé au référentiel des intervalles.
        /// </summary>
        protected IntervallesDataProvider IntervallesDataProvider
        {
            get
            {
                return InstanceFor(IntervallesDataProvider.Description);
            }
        }

        #region ConsultationMvtModuleBase

        /// <summary>
        /// Préférences générales de la firme utilisateur en cours.
        /// </summary>
        protected CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                // Loaded on first access only. If the load fails, the field stays null, so the
                // next access tries again and callers must handle null.
                if (_preferencesGenerales == null)
                {
                    var preferences = InstanceFor(PrefGeneraleDataProvider.Description);
                    var resultatPrefGenerales = preferences.ChargerSynthese(DossierId);
                    if (CheckBusinessResult(resultatPrefGenerales))
                    {
                        _preferencesGenerales = resultatPrefGenerales.Value;
                    }
                }

                return _preferencesGenerales;
            }
        }
        #endregion ConsultationMvtModuleBase
        #endregion PROPRIETES PROTEGEES

        #region MÉTHODES

        #region METHODE PUBLIQUE

        /// <summary>
        /// Implémentation de la méthode <see cref="CFGIPGeneralModuleBase&lt;TEntity, TEntityView&gt;.AppliquerFiltre()"/>.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // Nothing below runs when the pre-apply step reports a violation. The filter is then
            // neither stored nor applied.
            BusinessResult result = FaireAvantAppliquerFiltre();
            if (CheckBusinessResult(result))
            {
                VerifierFiltre();

                // Valider les saisies du filtre
                if (Filtres != null && Filtres.IsEditing && Filtres.Validate(CultureInfo.CurrentUICulture))
                {
                    Filtres.EndEdit();
                }
                // Mémoriser le dernier filtre appliqué
                MemoriserDernierFiltreApplique();

                // Mettre à jour les dates de la fenêtre de consultation a faire en premier 
                MettreAJourDatesConsultation(DernierFiltreApplique.DateDebut, DernierFiltreApplique.DateFin);

                // Annuler la notification du fait que le filtre à été modifié ainsi que la notification des données obsolètes
                AnnulerNotificationFiltreEnModification();
                // The notifications are cleared after the window dates are updated. The date
                // properties raise the "filter modified" notification when they change, so
                // clearing them earlier could leave it displayed after the filter was applied.
                AnnulerNotificationDonneesObsoletes();

                // Traitements consécutifs à la mise à jour du filtre appliqué
                FaireApresMiseAjourJourFiltreApplique();

                // lancher le chargement de la consultation
                ChargerConsultation();

                // Regroupement des écritures en doublon
                SetCritereRegroupementAvecDoublon();

                // Runs after loading and grouping so that the period display from the history is
                // applied last.
                ForcerAffichagePeriodeSelonHisto();
            }
        }

        /// <summary>
        /// Valide les saisies du filtre en cours et vérifie les types de journaux
        /// </summary>
        private void VerifierFiltre()
        {
            // Ends the edit only when validation succeeds. Invalid input stays in edit mode and is
            // still applied as it stands.
            if (Filtres != null && Filtres.IsEditing && Filtres.Validate(CultureInfo.CurrentUICulture))
            {
                Filtres.EndEdit();
            }

            VerifierTypeJournal();

        }

        private void VerifierTypeJournal()
        {
            // An empty journal type list is read as "all types": every TypeJournal value is added
            // to the filter entity itself, so the stored filter lists them explicitly. When
            // FiltresRechercheEcriture is null, nothing is changed.
            if (Filtres.Entity.FiltresRechercheEcriture != null && EnumerableHelper.IsNullOrEmpty(Filtres.Entity.FiltresRechercheEcriture.TypeJournal))
            {
                foreach (TypeJournal typeJ in Enum.GetValues(typeof(TypeJournal)))
                {
                    Filtres.Entity.FiltresRechercheEcriture.TypeJournal.Add(typeJ);
                }
            }
        }

        private void SetCritereRegroupementAvecDoublon()
        {
            // Grouping is set only when the duplicate-entry criterion is on. Otherwise the
            // existing group descriptions are left as they are.
            if (Filtres.Entity.FiltresRechercheEcriture?.EnDoublonEcri == true)
            {
                //On ajoute les 2 champs de regroupement
                this.ListeLigneConsultation.GroupDescriptions.Clear();
                ListeLigneConsultation.GroupDescriptions.Add(new PropertyGroupDescription("Date"));
                ListeLigneConsultation.GroupDescriptions.Add(new PropertyGroupDescription("CptContrepartieCode"));
            }
        }

        /// <summary>
        /// Implémentation de la méthode <see cref="CFGIPItemAvecFiltreModule&lt;TEntity, TEntityView, TFilterEntity, TFilterEntityView&gt;.ReinitialiserFiltre()"/>
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            // Resetting does not reload anything. It only shows that the filter differs from the
            // one applied.
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Méthode de création d'un nouvel objet ecritureUI.
        /// </summary>
        /// <param name="ecriture">Ecriture a mettre dans le dataprovider.</param>
        public void NouvelleEcritureUI(EcritureConsultationMvtUI ecriture)
        {
            DataProvider.AjouterEcriture(ecriture);
        }

        /// <summary>
        /// Méthode de récupération d'une ecriture dans le dataprovider a partir de son Identifiant.
        /// </summary>
        /// <param name="ecritureId">Identifiant de l'écriture a récupérer.</param>
        /// <returns>Retourne l'écriture correspondant a l'identifiant.</returns>
        public EcritureConsultationMvtUI ObtenirEcritureUI(Guid ecritureId)
        {
            return DataProvider.GetEcriture(ecritureId);
        }

        /// <summary>
        /// Obtention des numéros de comptes à partir des identifiants de compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="listeCompteId">Liste des identifiants de comptes</param>
        /// <returns></returns>
        public BusinessResult<List<string>> ObtenirListeNumeroCompte(Guid dossierId, Guid exerciceId, List<Guid> listeCompteId)
        {
            // Builds the account numbers in the same order as listeCompteId: position i of the
            // result holds the number of listeCompteId[i], or an empty string when that account is
            // not found. For example, ids [A, B, C] where only A and C exist give [number of A,
            // "", number of C]. If the full list fails to load, the result carries the violations
            // and every position stays empty.
            BusinessResult<List<string>> brListeCompte = new BusinessResult<List<string>>();

            List<Guid> listeCompteIdNonTrouve = new List<Guid>();

            listeCompteIdNonTrouve.AddRange(listeCompteId);

            // Fills one empty placeholder per requested id so that the result can be written by
            // index and keeps the input length.
            brListeCompte.Value = new List<string>();

            for (int i = 0; i < listeCompteId.Count; i++)
            {
                brListeCompte.Value.Add(string.Empty);
            }

            var brListeCompteDossierExercice = ChargerListeCompte(dossierId, exerciceId);
            // The result takes on the violations of the full list load. When that load fails, the
            // lookup below is skipped.
            brListeCompte.Merge(brListeCompteDossierExercice);

            if (brListeCompte.IsSuccess)
            {

                int nbIdTrouve = 0;

                foreach (var compte in brListeCompteDossierExercice.Value)
                {
                    // IndexOf returns only the first position. If an id appears twice, only its
                    // first slot is filled. Remove below also takes out a single occurrence, so
                    // the copy left in listeCompteIdNonTrouve is then loaded one by one.
                    int index = listeCompteId.IndexOf(compte.Id);
                    if (index != -1)
                    {
                        brListeCompte.Value[index] = compte.CompteInfosBase.Compte;
                        listeCompteIdNonTrouve.Remove(compte.Id);
                        nbIdTrouve++;
                    }
                }

                // Ids that are missing from the dossier/exercice list are then loaded one by one.
                // Each load's violations are merged into the result, but a null value simply
                // leaves that slot empty.
                if (nbIdTrouve != listeCompteId.Count)
                {
                    foreach (var compteId in listeCompteIdNonTrouve)
                    {
                        // Each missing id costs one service call.
                        var brCompteId = InstanceFor(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compteId);
                        brListeCompte.Merge(brCompteId);

                        if (brCompteId.IsSuccess && brCompteId.Value != null)
                        {
                            brListeCompte.Value[listeCompteId.IndexOf(brCompteId.Value.Id)] = brCompteId.Value.CompteInfosBase.Compte;
                            nbIdTrouve++;
                        }
                    }
                }
            }

            return brListeCompte;
        }

        /// <summary>
        /// Méthode visant à charger la liste des comptes téléchargés
        /// </summary>
        /// <param name="dossierId">identifiant du dossier courant</param>
        /// <param name="exerciceId">identifiant de l'exercice courant</param>
        /// <returns></returns>
        public BusinessResult<IEnumerable<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId)
        {
            var brListeCompte = InstanceFor(CompteDataProvider.Description).ChargerListeCompte(dossierId, exerciceId);
            return brListeCompte;
        }

        /// <summary>
        /// Méthode visant à charger un compte grâce à son identifiant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns></returns>
        public BusinessResult<Compte> ChargerCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            var brCompte = InstanceFor(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compteId);
            return brCompte;
        }
       
        /// <summary>
        /// Méthode visant à charger la liste des intervalles grâce à leurs codes
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeCode">Liste des codes de l'intervalle</param>
        /// <returns></returns>
        public BusinessResult<List<IntervalleCompte>> ChargerListeIntervalle(Guid dossierId, List<short> listeCode)
        {
            // The first argument is passed as null.
            var brListeIntervalle = InstanceFor(IntervallesDataProvider.Description).ListeCodeVersIntervalle(null, dossierId, listeCode);
            return brListeIntervalle;
        }

        /// <summary>
        /// Méthode visant à charger un intervalle grâce à son code dans le dossier courant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="code">Code de l'intervalle</param>
        /// <returns></returns>
        public BusinessResult<IntervalleCompte> ChargerIntervalle(Guid dossierId, short code)
        {
            var brIntervalle = InstanceFor(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, code);
            return brIntervalle;
        }

        /// <summary>
        /// Méthode visant à charger la liste des activités d'un axe
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <returns></returns>
        public BusinessResult<IEnumerable<Activite>> ChargerListeActivite(Guid dossierId, Guid exerciceId, Guid axeId)
        {
            // The first argument is passed as null.
            var brListeActivite = InstanceFor(ActiviteDataProvider.Description).ChargerListeActivite(null, dossierId, exerciceId, axeId);
            return brListeActivite;
        }

        /// <summary>
        /// Méthode visant à charger un axe grâce à son identifiant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <returns></returns>
        public BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, Guid axeId)
        {
            var brAxe = InstanceFor(AxeDataProvider.Description).ChargerAxe(dossierId, exerciceId, axeId);
            return brAxe;
        }

        #endregion METHODE PUBLIQUE

        #region ConsultationMvtModuleBase

        private void Manager_AfterLoadFormatState(object sender, EventArgs e)
        {
            SurchargerTriMouvements();
        }

        /// <summary>
        /// Handler de changement de sélection d'une ligne : rafraîchit les commandes d'ouverture
        /// </summary>
        /// <param name="sender">Objet ayant notifié.</param>
        /// <param name="e">Les données liées à l'événement <see cref="EventArgs"/>.</param>
        private void IsSelectedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, EntityViewBase<LigneConsultationMvtUI>, bool> e)
        {
            // Whether each opening command can run depends on the selected lines, so all of them
            // are refreshed on every selection change.
            OuvrirSaisieEmpruntCommand.Refresh();
            OuvrirRembEmpruntCommand.Refresh();
            OuvrirRembContratCommand.Refresh();
            OuvrirSaisieImmoCommand.Refresh();
            OuvrirCessionImmoCommand.Refresh();
            OuvrirVirementJournalCommand.Refresh();
        }

        private void CritereFiltreDateProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        private void NbModifPeriodeTravailProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView, int> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        #endregion ConsultationMvtModuleBase

        #endregion MÉTHODES

        #region METHODES ABSTRAITES

        public abstract NiveauContenuCompte ObtenirNiveauContenuCompte();

        /// <summary>
        /// Propriété qui permet de savoir s'il y a au moins une ligne ou non
        /// </summary>
        public abstract bool ExisteAuMoinsUneLigne { get; }

        /// <summary>
        /// Obtenir la liste des lignes de consultation à afficher
        /// </summary>
        protected abstract ListView<LigneConsultationMvtUIView> ListeLigneConsultation { get; }

        /// <summary>
        /// Obtenir les paramètres visuelles
        /// </summary>
        protected abstract ParamVisuelConsultationMvtUIView ParametrageVisuel { get; }

        /// <summary>
        /// Accesseur vers la liste des entités des lignes chargées
        /// </summary>
        protected abstract List<LigneConsultationMvtUI> ListeEntiteLigneConsultation { get; }

        protected abstract string ObtenirCodeFenetre();

        /// <summary>
        /// Créer une instance de filtre correspondant aux critères sélectionnés pour le chargement des éléments
        /// </summary>
        /// <returns>L'instance de filtre contenant les critères sélectionnés pour le chargement des éléments</returns>
        protected abstract FiltreConsultationMvt CreerInstanceFiltrePourChargement();

        protected abstract void ReinitialiserEntiteRacine();

        /// <summary>
        /// Demande du chargement des données de la consultation
        /// </summary>
        protected abstract void InternalChargerConsultation();

        protected abstract BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvtInternal(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement);

        protected abstract List<ExtendedDataGridColumnFormatState> ObtenirOrdreEtTriColonnesParDefaut();

        protected abstract void CompleterDonneesFiltreASauvegarder(Dictionary<string, string> dictionnaireDonnees);

        protected abstract void RenseignerTypesMessageAEcouter();

        protected abstract void InternalTraiterMessagesRecus();

        #endregion METHODES ABSTRAITES
    }


}
