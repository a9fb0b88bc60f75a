using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Classe de base propre aux consultations du GL - Grand livre
    /// </summary>
    public abstract partial class ConsultationGLModuleBase :
        ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGL.ConsultationGLUIView, FiltreConsultationMvt, FiltreConsultationMvtView>,
        IContexteInitialiseur<ContexteInformationGL>, ISelectionPeriodeTravail, ICtrlCommentaire
    {
        /// <summary>
        /// constantes
        /// </summary>
        internal const  String EtatNavigation = "Navigation";
        internal const  String NomFormatStateCommmentaire = "xCommentaireRevisionControl";
        internal const String EtatRechercheCompteCandidatDejaEffectuee = "EtatRechercheCompteCandidatDejaEffectuee";

        #region Champs privés

        private UIFormatStateManager _formatStateManager;
        private Visibility _commentairesEstMontantVisible;
        private Boolean _commentairesEstAffCmtClient;
        private ResultatGLManager _resultatGLDataProvider;
        private SoldeCompteGL _soldeP;
        private ContexteConsultationGL _contexteEntree = new ContexteConsultationGL();
        private SoldeCompteGL _soldePMoins1;
        private SoldeCompteGL _soldeAnterieur;
        private List<Guid> _listeCompteCandidatId = new List<Guid>();
        private Compte _compte;
        private Boolean _contexteApplicationExterne;

        #endregion

        #region Abstraction

        /// <summary>
        /// Identifiant du form matching
        /// </summary>
        public abstract String CodeIdForm { get; }

        /// <summary>
        /// Indicateur de gestion du solde progressif.
        /// </summary>
        protected abstract Boolean GereSoldeProgressif { get; }

        /// <summary>
        /// Obtenir la liste des comptes candidats pour la navigation. Pour le moment l'unique élément de la liste correspond
        /// au compte Id sélectionné.
        /// </summary>
        protected abstract IEnumerable<Compte> DonnerListeCompteCandidatNavigation();

        /// <summary>
        /// retourne le libellé de filtre sélectionné pour l'entete du résultat
        /// </summary>        
        protected abstract String ObtenirLblEnteteFiltrePrincipal(FiltreConsultationMvt filtre);

        /// <summary>
        /// Rôle : Renvoyer le niveau de contenu souhaité à la sauvegarde
        /// </summary>
        protected abstract NiveauContenuMouvement DonnerNiveauContenuMouvementSauvegarde();

        #endregion

        #region Contruction

        /// <summary>
        ///   Constructeur d'initialisation
        /// </summary>
        protected ConsultationGLModuleBase()
        {
            // The root entity is created before any handler is subscribed, so handlers that fire
            // during construction already find CurrentEntity in place.
            CurrentEntity = InitialiserEntiteRacine();

            // Subscribe ViewValue
            CompteIdProperty.Changed += CompteIdProperty_Changed;
            SelectionEtatPointageProperty.Changed += SelectionEtatPointageProperty_Changed;
            SelectionEtatPointageProperty.Changing += SelectionEtatPointageProperty_Changing;
            SelectionClasseEcritureProperty.Changed += SelectionClasseEcritureProperty_Changed;
            SelectionClasseEcritureProperty.Changing += SelectionClasseEcritureProperty_Changing;
            InclusionAnalytiqueProperty.Changing += InclusionAnalytiqueProperty_Changing;
            InclusionAnalytiqueProperty.Changed += InclusionAnalytiqueProperty_Changed;
            ParamVisuelConsultationMvtUIView.EstGrilleEnModificationProperty.Changing +=
                EstGrilleEnModificationProperty_Changing;
            // Subscribe IEntity
            ConsultationGL.ConsultationGLUIView.ListeMvtProperty.SortDescriptionsChanged += ListeMvtProperty_SortDescriptionsChanged;
            ConsultationGL.ConsultationGLUIView.ListeMvtProperty.Created += ListeMvtProperty_Created;
            ConsultationGL.ConsultationGLUIView.ListeMvtProperty.PreviewFilter += ListeMvtProperty_PreviewFilter;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            Manager.LoadFormatState += Manager_LoadFormatState;
            RenseignerTypesMessageAEcouter();
            // Subscribe filtre
            FiltresConsultationMvtGLView.FiltreCompteSoldeProperty.Changed += FiltreCompteSoldeProperty_Changed;
            FiltresConsultationMvtGLView.CompteMouvementeProperty.Changed += CompteMouvementeProperty_Changed;
            FiltresConsultationMvtGLView.SituationCompteVisaProperty.Changed += SituationCompteVisaProperty_Changed;
            FiltresConsultationMvtGLView.CompteLettrableProperty.Changed += CompteLettrableProperty_Changed;
            FiltresConsultationMvtGLView.RepriseSoldeAnterieurProperty.Changed += RepriseSoldeAnterieurProperty_Changed;
            FiltresConsultationMvtGLView.AfficherMouvementsComptesLiesProperty.Changed += AfficherMouvementsComptesLiesProperty_Changed;
            TitreFenetre = ConsultationGLUIRules.ObtenirResource("FormTitle");
        }

        /// <summary>
        /// Initialise la fenêtre principale et chargement des comptes candidats.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // The ledger result provider is created after base initialisation, since it receives
            // this module.
            _resultatGLDataProvider = new ResultatGLManager(this);

            // On regarde s'il y a besoin d'afficher la gestion.
            ComposantGestionVisibility = ConsultationGLUIRules.VerifierAffichageGestion(this);
            // The candidate accounts for navigation are loaded at initialisation and again before
            // each filter is applied.
            VerifierChargementListeCompteCandidatNavigation();
        }

        /// <summary>
        /// Rensiegnement du form depuis l'interface.
        /// </summary>
        public void RenseignerForm(UIForm uiFormMetier)
        {
            BrancherVueModule(uiFormMetier);
        }

        /// <summary>
        /// Form métier utilisé pour forcer le déploiement des outils commentaires notamment
        /// </summary>
        public UIForm UIFormMetier { get; set; }

        /// <summary>
        ///   rattachement à la grille pour un get rapide dans les export Excel
        /// </summary>
        public ExtendedDataGrid GrilleMouvement { get; set; }

        /// <summary>
        /// Obtenir le compte consulté dans le glide d'écritures.
        /// </summary>
        public Compte Compte
        {
            get
            {
                return _compte;
            }
        }

        /// <summary>
        /// Obtenir la liste des comptes candidtas
        /// </summary>
        protected List<Guid> ListeCompteCandidatId
        {
            get
            {
                return _listeCompteCandidatId;
            }
        }

        #endregion

        #region Méthodes privées et/ou protégées

        /// <summary>
        /// Création d'un filtre GL initialisé
        /// </summary>        
        protected override FiltreConsultationMvt CreerFiltreEntity()
        {
            CreerFiltreEntityInitialiserVueModule();
            FiltreConsultationMvt filtreConsultation = new FiltreConsultationMvt();
            ObtenirFiltreConsultationDefaut(filtreConsultation);
            return filtreConsultation;
        }

        /// <summary>
        /// Création d'un filtre GL vide pour <see cref="Filtres_Updated"/>
        /// </summary>        
        protected override FiltreConsultationMvt CreerDernierFiltreApplique()
        {
            // This filter starts empty and is replaced once a filter is applied.
            return new FiltreConsultationMvt();
        }

        /// <summary>
        ///   Permet d'initialiser la vue du filtre
        ///   et de définir des valeurs par défaut.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            base.ReinitialiserFiltre();
            // The working period is reset before the default values are written, and then the
            // whole entity is pushed back to the view.
            Filtres.ReinitialiserPeriodeTravail();
            ObtenirFiltreConsultationDefaut(Filtres.Entity);
            Filtres.SetValues(Filtres.Entity, true);
        }

        /// <summary>
        /// Création d'un filtre pour chargement
        /// </summary>        
        protected override FiltreConsultationMvt CreerInstanceFiltrePourChargement()
        {
            // The copy is deep so that setting the account and the lettering and reconciliation
            // flags below does not change the last applied filter or the filter being edited. The
            // last applied filter takes precedence, and the filter entity is used only while none
            // has been applied.
            FiltreConsultationMvt filtre = CloneableManager.DeepCopy((DernierFiltreApplique != null)
                                                                         ? DernierFiltreApplique
                                                                         : Filtres.Entity);
            filtre.FiltresGrandLivre.CompteId = CompteId;
            // The lettering and reconciliation details are excluded whenever their indicator is
            // hidden in the display settings; these Value reads assume both settings are set.
            filtre.FiltresGrandLivre.ExclureInfosLettrage = !CurrentItem.ParamAffichage.EstPresentIndicateurLettrage.Value;
            filtre.FiltresGrandLivre.ExclureInfosRapprochement = !CurrentItem.ParamAffichage.EstPresentIndicateurPointage.Value;
            return filtre;
        }

        /// <summary>
        /// Traitement à faire avant le chargement de la consultation
        /// </summary>
        protected override void FaireAvantChargerConsultation()
        {
            base.FaireAvantChargerConsultation();

            // The search for candidate accounts runs only while this state is inactive, so it
            // normally happens before the first load and is not repeated on every reload.
            var stateRechercheCompteCandidat = new State(EtatRechercheCompteCandidatDejaEffectuee);
            if (!States.IsActive(stateRechercheCompteCandidat))
            {
                // On recherche et on initialise les comptes candidats pour naviguer au sein de la consultation.
                RechercherCompteCandidat(NavigationConsultationGL.CompteSuivant, null);
            }
            // The filter panel is collapsed before each load so that the results take the space.
            FiltreEstDeplie = false;
        }

        /// <summary>
        ///   Charger la consultation
        /// </summary>
        protected override void InternalChargerConsultation()
        {
            // The two comment display flags are read from the current item before
            // ReinitialiserEntiteRacine, because that call resets the account comment entity they
            // come from.
            _commentairesEstAffCmtClient = CurrentItem.CommentairesCompte.EstAffCmtClient;
            _commentairesEstMontantVisible = CurrentItem.CommentairesCompte.EstMontantVisible;
            // Clearing happens before the new lines are added; without it, a reload would append
            // the new lines after the ones already shown.
            ReinitialiserEntiteRacine();
            FiltreConsultationMvt filtreChargement = CreerInstanceFiltrePourChargement();
            BusinessResult<List<LigneConsultationMvtUI>> resultatChargerLigneConsultationMvt =
                ChargerListeLigneConsultationMvt(filtreChargement, TypeChargementConsultationMvt.AjouterLignePeriode);
            // When loading fails, nothing after this runs: the list stays empty after
            // ReinitialiserEntiteRacine, the title keeps its previous value and the comment keys
            // are not set, but CheckBusinessResult below still reports the failure.
            if (resultatChargerLigneConsultationMvt.IsSuccess)
            {
                CurrentEntity.ListeMvt.AddRange(resultatChargerLigneConsultationMvt.Value);
                ChargerResultatConsultation(CurrentEntity, filtreChargement, Filtres.ListePeriodeTravail,
                                            TypeChargementConsultationMvt.AjouterLignePeriode);
                // Reached only when loading succeeded; the date is printed as day/month/year with
                // the current culture, so the balance note shows the end of the last loaded
                // period, and FaireApresAjoutPeriode refreshes it the same way when a period is
                // added.
                DateFinP = filtreChargement.DateFin.Value.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture);
                CurrentEntity.CommentairesCompte.CompteId = Compte.Id;
                CurrentEntity.CommentairesCompte.ExerciceId = Compte.ExerciceId;
                CurrentEntity.CommentairesCompte.EstPrest = EstPrestataire;

                // La première période sélectionnée devient le défaut du commentaire à créer. Pour le moment
                // on sélectionne toujours la première de la liste.               
                CurrentEntity.CommentairesCompte.PeriodeId = InitialiserPeriodeId();

                // On dynamise le titre de la fenêtre principale.
                TitreFenetre = String.Format(CultureInfo.CurrentUICulture, "{0} - {1}",
                                             ConsultationGLUIRules.ObtenirResource("FormTitle"),
                                             Compte.CompteInfosBase.Compte);

                // on continue le chargement avec les infos de solde
                BusinessResult resultatChargement = EvaluerPeriode();
                // The balance evaluation result is merged into the loading result, so a failure in
                // either one reaches the single CheckBusinessResult below.
                resultatChargerLigneConsultationMvt.Merge(resultatChargement);

                FaireApresInternalChargerConsultation();
            }
            CheckBusinessResult(resultatChargerLigneConsultationMvt);
        }

        /// <summary>
        /// Méthode non mergée presenter mi-chemin entre le LoadGL et le FaireAvantChargerConsultation
        /// </summary>
        protected Guid InitialiserPeriodeId()
        {
            // The period is resolved only once: a period already set is returned as it is. The
            // situation period chosen in the filter comes first; otherwise the account's period
            // for the fiscal year, outside any situation, is loaded. If neither is found, the
            // current value is returned unchanged and may stay empty.
            if (GuidHelper.IsNullOrEmpty(PeriodeId) && Filtres != null)
            {
                if (!GuidHelper.IsNullOrEmpty(Filtres.PeriodeSituationId))
                {
                    PeriodeId = Filtres.PeriodeSituationId.Value;
                }
                else if (!GuidHelper.IsNullOrEmpty(DossierId) && Compte != null && 
                         !GuidHelper.IsNullOrEmpty(Compte.ExerciceId))
                {
                    BusinessResult<Periodes.Periode> resultatChargerPeriode =
                        PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(DossierId, Compte.ExerciceId);
                    // The period is kept only when the load succeeded and returned a period; a
                    // failure is reported through CheckBusinessResult and leaves PeriodeId as it
                    // was.
                    if (CheckBusinessResult(resultatChargerPeriode) && resultatChargerPeriode.Value != null)
                    {
                        PeriodeId = resultatChargerPeriode.Value.Id;
                    }
                }
            }
            return PeriodeId;
        }

        /// <summary>
        ///   Faire le nécessaire avant qu'on applique le filtre.
        /// </summary>
        /// <returns> retourne un businessResult </returns>
        protected internal override BusinessResult FaireAvantAppliquerFiltre()
        {
            // Faire le traitement du class
            BusinessResult businessResult = base.FaireAvantAppliquerFiltre();
            // The period is checked and the candidate accounts are reloaded before the filter is
            // applied, so navigation follows the new filter.
            businessResult.Merge(ControlerPeriodeIdAvantAppliquerFiltre(Filtres.DossierId, Filtres.PeriodeSituationId));
            VerifierChargementListeCompteCandidatNavigation();
            return businessResult;
        }

        protected override void FaireApresMiseAjourJourFiltreApplique()
        {
            base.FaireApresMiseAjourJourFiltreApplique();
            LibelleEnteteFiltres = ObtenirLblEnteteFiltrePrincipal(DernierFiltreApplique);
            // Comments become read only as soon as the applied filter targets a situation period,
            // and stay writable when there is none.
            DroitCommentaireControle =
                RightTypeHelper.ReadOnlyToRightType(!GuidHelper.IsNullOrEmpty(DernierFiltreApplique.PeriodeSituationId));
        }

        /// <summary>
        ///   Faire le nécessaire après le traitement d'ajout d'une période (par exemple le traitement des ecritures de la
        ///   période ajoutée)
        ///   ATTENTION : cette méthode n'est pas appelée si l'utilisateur quitte la période (typeChargement dans (AjoutPeriode,
        ///   AjouterLignePeriode))
        /// </summary>
        /// <param name="typeChargement"> type de chargement </param>
        /// <param name="filtre"> filtre de la periode </param>
        protected override void FaireApresAjoutPeriode(TypeChargementConsultationMvt typeChargement,
                                                       FiltreConsultationMvt filtre)
        {
            base.FaireApresAjoutPeriode(typeChargement, filtre);
            // Any other loading type leaves the period start date, the balance results and the end
            // date untouched.
            if (typeChargement == TypeChargementConsultationMvt.AjoutPeriode ||
                typeChargement == TypeChargementConsultationMvt.AjouterLignePeriode)
            {
                // The start date is forced to the start of the consultation so that the balances
                // of an added period are calculated from the same origin as the rest of the
                // consultation.
                filtre.DateDebut = DateDebutConsultation;
                ChargerResultatConsultation(CurrentEntity, filtre, Filtres.ListePeriodeTravail, typeChargement);

                // Dynamiser la Date Fin P pour le Bloc Note
                DateFinP = filtre.DateFin.Value.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        ///   Obtneir le représentaion des lignes de mouvement de consultation
        /// </summary>
        protected override ListView<LigneConsultationMvtUIView> ListeLigneConsultation
        {
            get
            {
                return CurrentItem.ListeMvt;
            }
        }

        /// <summary>
        /// Obtenir la liste des lignes de consultation.
        /// </summary>
        protected override List<LigneConsultationMvtUI> ListeEntiteLigneConsultation
        {
            get
            {
                return CurrentEntity.ListeMvt;
            }
        }

        /// <summary>
        ///   Donner l'ordre par défaut des colonnes et le tri par défaut
        /// </summary>
        protected override List<ExtendedDataGridColumnFormatState>
            ObtenirOrdreEtTriColonnesParDefaut()
        {
            return ConsultationMvtFormatStateParDefautManager.ObtenirColonnesFormaStateParDefautGL();
        }

        /// <summary>
        /// Obtenir la visibilité de la ligne de total sur la sélection.        
        /// </summary>
        [DependOn("CurrentItem.ListeMvt.SelectionState")]
        public override Visibility VisibiliteLigneTotalSelection
        {
            get
            {
                // The selection total line is shown only when several lines are selected; with a
                // single selection or none it stays hidden.
                if (CurrentItem.ListeMvt.SelectionState != ListSelectionState.Multiple)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Initialiser les champs d'une <see cref="LigneConsultationMvtUI"/>  pour la consultation du solde compte.
        /// </summary>
        /// <param name="ligne"> ligne à compléter</param>
        public virtual BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne)
        {
            // Compte must be loaded before lines are completed, because its account number is
            // passed for every line.
            return ConsultationGLAnalytiqueUIRules.CompleterLigneConsultationUI(ligne, Compte.CompteInfosBase.Compte);
        }

        /// <summary>
        ///   Obtenir la visibilité des "Choix Défaut PFP et Pied de Page" du GL
        ///   ATTENTION : les classes GLCompta et GLAnalytique redéfinissent cette méthode
        /// </summary>        
        protected override ParamVisuelConsultationMvtUIView ParametrageVisuel
        {
            get
            {
                return CurrentItem.ParamAffichage;
            }
        }

        /// <summary>
        /// Obtenir si la grille des résultats a au moins une ligne.
        /// </summary>
        [DependOn("CurrentItem.ListeMvt.Count")]
        public override Boolean ExisteAuMoinsUneLigne
        {
            get
            {
                return !CurrentItem.ListeMvt.IsEmpty;
            }
        }

        /// <summary>
        /// Completer les données de la <see cref="MainFormatState"/> 
        /// </summary>
        /// <param name="mainFormatState"></param>
        protected override void CompleterMainFormatState(MainFormatState mainFormatState)
        {
            base.CompleterMainFormatState(mainFormatState);
            // The form identifier is saved with the layout so that each ledger screen keeps its
            // own column layout.
            mainFormatState.IdForm = CodeIdForm;
        }

        #endregion

        protected override void ReinitialiserEntiteRacine()
        {
            CurrentEntity.ListeMvt.Clear();
            ReinitialiserEntiteCommentaireCompte();
            // The display settings follow the end date of the last applied filter, so a filter
            // must already have been applied before the root entity is reset.
            MiseAJourParamAffichage(DernierFiltreApplique.DateFin.Value);
        }

        ///<summary>
        /// Permet d'initialiser un context
        ///</summary>        
        protected override ContexteInformationGL InitContexteOuvrirGLCommand(Boolean compteContrepartie,
                                                                             Boolean estOuvertureAutreGL)
        {
            var contexteInformationGL = base.InitContexteOuvrirGLCommand(compteContrepartie, estOuvertureAutreGL);
            if (contexteInformationGL != null)
            {
                // The related ledger view includes analytic amounts exactly when this view does.
                contexteInformationGL.Parametre.EstCalculExtraComptable = InclusionAnalytique;
                // Only the analytic-only entry class opens the related ledger in management mode;
                // every other class opens it in fiscal mode.
                if (SelectionClasseEcriture == ClasseEcriture.Analytique)
                {
                    contexteInformationGL.Parametre.ModeFiscalGestion = ModeFiscalGestion.Gestion;
                }
                else
                {
                    contexteInformationGL.Parametre.ModeFiscalGestion = ModeFiscalGestion.Fiscal;
                }
            }
            return contexteInformationGL;
        }

        /// <summary>
        /// Permet d'obtenir le context créer pour le GL compta 
        /// </summary>
        public ContexteInformationGL ObtenirContexteInformationGLDefaut(Boolean compteContrepartie)
        {
            // The default context opens as the first ledger, not as another ledger, and it goes
            // through the analytic variant.
            return InitContexteOuvrirGLAnalytiqueCommand(compteContrepartie, false);
        }

        ///<summary>
        /// Permet d'initialiser un context
        ///</summary>        
        protected override ContexteInformationGL InitContexteOuvrirGLAnalytiqueCommand(Boolean compteContrepartie,
                                                                                       Boolean estOuvertureAutreGL)
        {
            var contexteInformationGL = base.InitContexteOuvrirGLAnalytiqueCommand(compteContrepartie, estOuvertureAutreGL);
            if (contexteInformationGL != null)
            {
                // 26.08.18 - #271288 - On force l'initialisation du compte dans le contexte lorsqu'on consulte le GL d'une classe 5,
                //                      car dans ce cas cette information n'est pas présente.
                //                      Ce comportement n'est pas souhaitable dans les autres cas : on a pas besoin de charger la donnée du
                //                      compte dans le contexte.
                if (string.IsNullOrEmpty(contexteInformationGL.Parametre.Compte) && Compte != null)
                {
                    contexteInformationGL.Parametre.Compte = Compte.CompteInfosBase.Compte;
                }
            }
            return contexteInformationGL;
        }
    }
}
