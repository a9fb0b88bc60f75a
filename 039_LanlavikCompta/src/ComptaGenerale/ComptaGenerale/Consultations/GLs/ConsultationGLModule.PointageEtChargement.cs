namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
	using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
	using Lanlavik.Windows;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows.Controls;
	using System.Windows;

	/// <summary>
	/// Module de consultation du grand livre
	/// </summary>
	public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Handles a line whose tick was removed. During mass processing the caller adjusts totals
        /// and lists once for the whole batch, so this method then only clears the date and bumps
        /// the colour counter.
        /// </summary>
        private void TraiterMvtApresDeselectionP(LigneConsultationMvtUIView mouvementDepointe)
        {
            // Outside mass processing, a single untick in tick consultation mode unticks every
            // line sharing the same tick date. In normal mode only this line's tick date is
            // cleared.
            if (!this.States.IsActive(PointageUIManager.EtatTraitementDeMassePointage))
            {
                if (PointageUIManager.EstConsultationPointage)
                {
                    // A line with no tick date has no group to untick, so nothing else is changed.
                    if (mouvementDepointe.DatePointage != null)
                        this.SelectionnerOuDeselctionneMvtsADatePointage((DateTime)mouvementDepointe.DatePointage, false);
                }
                else
                    mouvementDepointe.SetValueWithoutEdit(LigneConsultationMvtUIView.DatePointageProperty, null);
            }
            else if ((this.States.IsActive(PointageUIManager.EtatAnnulationPointageEnCours) && PointageUIManager.ListeNouveauMvtSelectionne.Contains(mouvementDepointe.Id)) ||
                     this.States.IsActive(PointageUIManager.EtatAnnulationSelectionPointageEnCours))
            {
                // The date is kept unless a tick session is actually in progress.
                if (PointageUIManager.EstPointageEnCours)
                    mouvementDepointe.SetValueWithoutEdit(LigneConsultationMvtUIView.DatePointageProperty, null);
            }

            // The counter is bumped on every untick, whatever the state, so the date cell is
            // always signalled as changed.
            mouvementDepointe.CompteurCouleurDatePointage++;

            // Skipped in mass processing because the mass caller subtracts the summed amounts
            // once. Doing it here as well would subtract each amount twice.
            if (!this.States.IsActive(PointageUIManager.EtatTraitementDeMassePointage))
            {
                this.SoustraireSoldesPointes(mouvementDepointe.MontantCredit, mouvementDepointe.MontantDebit);
                PointageUIManager.SupprimerLigneSelectionnee(mouvementDepointe.Id);
            }

            // Tick consultation mode is left as soon as the last selected line is unticked.
            if (PointageUIManager.ListeMvtsSelectionnes.IsNullOrEmpty() && PointageUIManager.EstConsultationPointage)
                this.QuitterConsultationPointage();
        }

        /// <summary>
        /// Adds amounts to the computed reconciliation totals. A null amount leaves its total
        /// untouched. A null total is replaced by the amount rather than added to, since adding to
        /// null would stay null. For example, credit total null plus 150 gives 150, and then 150
        /// plus 40 gives 190.
        /// </summary>
        private void AdditionnerSoldesPointes(decimal? montantCredit, decimal? montantDebit)
        {
            if (montantCredit.HasValue)
            {
                if (this.CurrentItem.Rapprochement.SoldeCreditCalcule == null)
                    this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditCalculeProperty, montantCredit);
                else
                    this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditCalculeProperty, this.CurrentItem.Rapprochement.SoldeCreditCalcule + montantCredit);
            }
            if (montantDebit.HasValue)
            {
                if (this.CurrentItem.Rapprochement.SoldeDebitCalcule == null)
                    this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitCalculeProperty, montantDebit);
                else
                    this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitCalculeProperty, this.CurrentItem.Rapprochement.SoldeDebitCalcule + montantDebit);
            }
        }

        /// <summary>
        /// Sélectionne les mouvements non pointés de la consultation de compte
        /// </summary>
        public void SelectionnerMvtsNonPointes()
        {
            // The mass-processing state tells the per-line tick handlers not to update totals line
            // by line. The finally block removes it even if the loop throws; otherwise later
            // single ticks would stop updating totals.
            this.States.Include(PointageUIManager.EtatTraitementDeMassePointage);

            try
            {
                // With no current item or an empty list, nothing is ticked and the totals are not
                // touched.
                if (this.CurrentItem != null && !this.CurrentItem.ListeMvt.IsNullOrEmpty())
                {
                    decimal montantCredit = 0;
                    decimal montantDebit = 0;

                    foreach (var ligneMvt in this.CurrentItem.ListeMvt)
                    {
                        // Only unticked lines are selected, so amounts already included in the
                        // totals are not added again.
                        if (ligneMvt.DatePointage == null)
                        {
                            // Lines refused by the tick check are skipped silently and add nothing
                            // to the totals.
                            if (VerifierPointageAutorise(ligneMvt).IsSuccess)
                            {
                                ligneMvt.EstSelectionP = true;

                                if (ligneMvt.MontantDebit != null)
                                    montantDebit += (decimal)ligneMvt.MontantDebit;

                                if (ligneMvt.MontantCredit != null)
                                    montantCredit += (decimal)ligneMvt.MontantCredit;

                                // The tick date was null at the start of this branch. Setting the
                                // selection can assign a date, so it is checked again before the
                                // colour counter is bumped.
                                if (ligneMvt.DatePointage != null)
                                    ligneMvt.CompteurCouleurDatePointage++;
                            }
                        }
                    }

                    // Totals are added once for the whole batch. Passing zeros when nothing
                    // qualified turns a null total into 0.
                    this.AdditionnerSoldesPointes(montantCredit, montantDebit);
                }
            }
            finally
            {
                this.States.Exclude(PointageUIManager.EtatTraitementDeMassePointage);
            }
        }

        private void ActiverConsultationPointage()
        {
            if (!PointageUIManager.EstConsultationPointage)
            {
                PointageUIManager.DesactiverPointage();
                PointageUIManager.ActiverConsultationPointage();
            }
        }

        /// <summary>
        /// Selectionne ou deselectionne les mouvements de pointage a la date de pointage passee en parametre
        /// </summary>
        /// <param name="datePointage">La date de pointage des mouvements a selectionner ou deselectionner</param>
        /// <param name="doitSelectionner">Booléen permettant de savoir si l'on souhaite pointer ou dépointer</param>
        /// <returns>Retourne le nombre de mouvements selectionnes</returns>
        public int SelectionnerOuDeselctionneMvtsADatePointage(DateTime datePointage, bool doitSelectionner)
        {
            // Declared outside the try so the count can be returned after the finally block.
            List<LigneConsultationMvtUIView> listeMouvementsAdatePointage = null;

            // Same mass-processing guard as above: per-line handlers must not change totals while
            // this loop sums them.
            this.States.Include(PointageUIManager.EtatTraitementDeMassePointage);

            try
            {
                listeMouvementsAdatePointage = this.DonnerListeMvtParDatePointage(datePointage);

                decimal montantDebit = 0, montantCredit = 0;
                foreach (var ligneMvt in listeMouvementsAdatePointage)
                {
                    // Only lines whose selection actually changes contribute amounts. For example,
                    // if three lines of 100 debit share the date and one is already selected,
                    // selecting adds 200, not 300.
                    if (ligneMvt.EstSelectionP != doitSelectionner)
                    {
                        if (ligneMvt.MontantDebit != null)
                            montantDebit += (decimal)ligneMvt.MontantDebit;

                        if (ligneMvt.MontantCredit != null)
                            montantCredit += (decimal)ligneMvt.MontantCredit;
                    }

                    // The state is set on every line at the date, including lines already in that
                    // state.
                    ligneMvt.EstSelectionP = doitSelectionner;
                }

                // When no line changed, or the changed amounts sum to zero, totals and lists are
                // left as they are.
                if (montantCredit != 0 || montantDebit != 0)
                {
                    if (doitSelectionner)
                        this.AdditionnerSoldesPointes(montantCredit, montantDebit);
                    else
                    {
                        // Unticking subtracts the summed amounts once, then clears the manager
                        // lists that a mass untick invalidates.
                        this.SoustraireSoldesPointes(montantCredit, montantDebit);
                        PointageUIManager.ViderListesApresDeselectionEnMasse();
                    }
                }
            }
            finally
            {
                this.States.Exclude(PointageUIManager.EtatTraitementDeMassePointage);
            }

            // Counts every line at the date, not only the lines whose state changed.
            return listeMouvementsAdatePointage.Count;
        }

        /// <see cref="IConsultationMvtUIIntegration.DoitVerifierPointageEnCours"/>
        public bool DoitVerifierPointageEnCours
        {
            get { return _doitVerifierPointageEnCours; }
            set { _doitVerifierPointageEnCours = value; }
        }

        /// <summary>
        /// Indique s'il est nécessaire de calculer le cumul rapprochement de la sélection de pointage
        /// </summary>
        /// <see cref="IConsultationMvtUIIntegration.DoitRafraichirRapprochement"/>
        public bool DoitRafraichirRapprochement
        {
            get { return _doitRafraichirRapprochement; }
            set { _doitRafraichirRapprochement = value; }
        }

        #region LettrageManuelUIManager
        /// <summary>
        /// Manager de lettrage manuel UI
        /// </summary>
        public LettrageManuelUIManager LettrageManuelUIManager
        {
            get
            {
                if (_lettrageManuelUIManager == null)
                    _lettrageManuelUIManager = new LettrageManuelUIManager();

                return _lettrageManuelUIManager;
            }
        }
        #endregion

        #region EstConsultationSeule
        /// <summary>
        /// Précise si l'utilisateur ne peut faire que de la consultation
        /// </summary>
        public bool EstConsultationSeule
        {
            get
            {
                // Asked of the service only once per module: the result is cached in a nullable
                // field. In EntreeAvis mode, or with no user id, nothing is asked and the value
                // reads false.
                if (this._estUtilisateurEnConsultationSeule == null && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.EntreeAvis && !Lanlavik.GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId))
                {
                    BusinessResult<bool> bResultat = ServiceProviderHelper<IUtilisateursService>.Instance.EstUtilisateurEnConsultationSeule(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId);

                    // On a failed call the cache stays null, so the next read asks the service
                    // again, and false is returned meanwhile.
                    if (this.CheckBusinessResult(bResultat))
                        this._estUtilisateurEnConsultationSeule = bResultat.Value;
                }

                return this._estUtilisateurEnConsultationSeule.GetValueOrDefault();
            }
        }
        #endregion

        #region PreferenceLettrage
        private BusinessResult<CO_PrefLettrage> PreferenceLettrage
        {
            get
            {
                // The first result, even a failed one, is cached for the lifetime of the module.
                if (_preferenceLettrage == null)
                    _preferenceLettrage = InstanceFor<LettragePrefDataProvider>(LettragePrefDataProvider.Description).ChargerSynthese(this.DossierId);

                return _preferenceLettrage;
            }
        }
        #endregion

        #region DemanderVisuelMettreFocusSurCelluleIndicateurLettrage
        /// <summary>
        /// Ce delegue permet de demander de mettre le focus sur la cellule de l'indicateur de lettrage.
        /// </summary>
        public MettreFocusSurCelluleIndicateurLettrage DemanderVisuelMettreFocusSurCelluleIndicateurLettrage
        {
            get { return _demanderVisuelMettreFocusSurCelluleIndicateurLettrage; }
            set { this._demanderVisuelMettreFocusSurCelluleIndicateurLettrage = value; }
        }
        #endregion

        #region DemanderVisuelMettreFocusSurGrilleMouvements
        /// <summary>
        /// Ce delegue permet de demander de mettre le focus sur la grille des mouvements.
        /// </summary>
        public MettreFocusSurGrilleMouvements DemanderVisuelMettreFocusSurGrilleMouvements
        {
            get { return _demanderVisuelMettreFocusSurGrilleMouvements; }
            set { this._demanderVisuelMettreFocusSurGrilleMouvements = value; }
        }

        #endregion

        #region DroitVisaGL
        /// <summary>
        /// Calcul des droits d'affichage et de saisie du visa pour la consulation GL
        /// </summary>
        [DependOn("PossedeVisaIsarevise")]
        [DependOn("Filtres.PeriodeSituationId")]
        [DependOn("EstPeriodeClose")]
        [DependOn("EtatSupervisa")]
        public RightType DroitVisaGL
        {
            // Recomputed on each read. The DependOn attributes list the properties whose changes
            // must refresh this right.
            get { return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.RevisionsRules.DroitVisaGL(PossedeVisaIsarevise, !GuidHelper.IsNullOrEmpty(this.Filtres.PeriodeSituationId), EstPeriodeClose, this.EvaluerExerciceComplet(), EtatSupervisa); }
        }
        #endregion

        #region AccessibiliteLettrageEcartChange
        /// <summary>
        /// Accessibilité du lettrage des écarts de change
        /// </summary>
        public RightType AccessibiliteLettrageEcartChange
        {
            get
            {
                // Hidden unless the company of the current file manages currencies. A file with no
                // company keeps it hidden.
                var lRightType = RightType.Hidden;
                if (this.DossierCourant.Entreprise != null && this.DossierCourant.Entreprise.Description.InformationsComptables.EstGestionDevise)
                    lRightType = RightType.Update;

                return lRightType;
            }
        }
        #endregion

        #region DistinguerCptDevise
        /// <summary>
        /// Précise si l'on distingue les comptes de devise
        /// </summary>
        public bool DistinguerCptDevise
        {
            get;
            private set;
        }
        #endregion

        #region BoutonsNavigateur
        /// <summary>
        /// Donne les boutons navigateurs devant être visible sur la consultation GL
        /// </summary>
        private static NavigatorButtons BoutonsNavigateurBase
        {
            get
            { return NavigatorButtons.Append | NavigatorButtons.Search | NavigatorButtons.Refresh; }
        }

        /// <summary>
        /// Donne les boutons navigateurs devant être visible sur la consultation GL qui ne doivent être pas visible depuis une application externe
        /// </summary>
        private static NavigatorButtons BoutonsNavigateurMaj
        {
            get
            { return NavigatorButtons.Post | NavigatorButtons.Cancel; }
        }

        /// <summary>
        /// Donne les boutons navigateurs devant être visible sur la consultation GL
        /// </summary>
        public NavigatorButtons BoutonsNavigateur
        {
            get
            {
                // Compared with true because the flag is nullable; null is treated as not
                // external. External callers get no Save or Cancel buttons.
                if (ParametrageVisuel.EstDepuisApplicationExterne == true)
                    return BoutonsNavigateurBase;
                else
                    return BoutonsNavigateurBase | BoutonsNavigateurMaj;
            }
        }
        #endregion

        #region PointageUIManager
        /// <summary>
        /// Pointage UI Manager
        /// </summary>
        public PointageUIManager PointageUIManager
        {
            get
            {
                // Created on first read. The setter can replace it, and then the next read returns
                // the replacement.
                if (this._pointageUIManager == null)
                    this._pointageUIManager = new PointageUIManager();

                return this._pointageUIManager;
            }
            set
            {
                this._pointageUIManager = value;
            }
        }
        #endregion

        #region Nouvelles Gestion Saisies

        /// <summary>
        /// Format de l'assiette (non géré en consultation GL)
        /// </summary>
        public static String FormatAssiette
        {
            get { return null; }
        }

        /// <summary>
        /// Prix unitaire moyen global de ventilation (non géré en consultation GL)
        /// </summary>
        public static decimal? PUVentilationMoyenGlobal
        {
            get { return null; }
        }

        /// <summary>
        /// Prix unitaire moyen de ventilation de la sélection (non géré en consultation GL)
        /// </summary>
        public static decimal? PUVentilationMoyenSelection
        {
            get { return null; }
        }

        /// <summary>
        /// Précise si le découpage est géré (jamais en consultation GL)
        /// </summary>
        public static bool GererDecoupe
        {
            get { return false; }
        }

        /// <summary>
        /// Libellé du compte de variation de stock en cours (non géré en consultation GL)
        /// </summary>
        public static string LibelleCompteVariationStockEnCours
        {
            get { return null; }
        }
        #endregion

        #region Gestion des documents
        /// <summary>
        /// Précise s'il est possible de manipuler les documents du compte
        /// </summary>
        public bool EstPossibleManipulerDocumentCompte
        {
            get
            {
                if (this._estPossibleManipulerDocumentCompte == null)
                {
                    // Computed once from the running mode and the external flag, then cached.
                    this._estPossibleManipulerDocumentCompte = DocumentRules.EstPossibleManipulerDocumentCompte(ApplicationHelper.ModeFonctionnement, ParametrageVisuel.EstDepuisApplicationExterne);
                }
                return this._estPossibleManipulerDocumentCompte.Value;
            }

        }

        #endregion

        #region "Accesseurs/Mutateurs surchargés"

        /// <summary>
        /// Accesseur en lecture de l'identifiant de la FSU
        /// </summary>
        public override string CodeIdForm
        {
            get { return _codeIdForm; }
        }

        /// <summary>
        /// Propriété qui indique si le solde progressif est géré par la grille
        /// </summary>
        protected override bool GereSoldeProgressif
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Droit d'accès à la colonne Quantité
        /// Si la saisie du tableau est autorisée et que le contrôle analytique est actif, on passe la colonne en lecture seule
        /// </summary>
        [DependOn("CurrentItem.ParamAffichage.DroitSaisieTableau")]
        public override RightType DroitColonneQuantite
        {
            get
            {
                // With table entry allowed and analytic control active, quantity becomes read
                // only. In every other case the table entry right is used as is.
                if (this.CurrentItem.ParamAffichage.DroitSaisieTableau == RightType.Update
                    && this.EstControleAnalytiqueActif())
                    return RightType.ReadOnly;

                return this.CurrentItem.ParamAffichage.DroitSaisieTableau;
            }
        }
        #endregion

        #region Méthodes rédéfinies liées au chargement
        /// <summary>
        /// Niveau de contenu du compte
        /// </summary>
        /// <returns> retourne la valeur de l'enumeration permettant de specifier le type de compte</returns>
        public override NiveauContenuCompte ObtenirNiveauContenuCompte()
        {
            return NiveauContenuCompte.Consultation;
        }
        #endregion

        #region Méthodes rédéfinies liées à la consultation
        /// <summary>
        /// Charge la liste d'écritures en consultation de comptes, en gérant les erreurs
        /// </summary>
        /// <returns>Le résultat d'opération, avec la liste d'écritures ou une liste vide en cas d'erreur</returns>
        protected override BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvt(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement)
        {
            BusinessResult<List<LigneConsultationMvtUI>> bResult = new BusinessResult<List<LigneConsultationMvtUI>> { Value = new List<LigneConsultationMvtUI>() };

            BusinessResult bResultFiltre = FiltreConsultationMvtRules.VerifierFiltre(filtre);
            bResult.Merge(bResultFiltre);

            if (this.CheckBusinessResult(bResult))
            {
                //doit etre valoriser avant l'appel du service sinon une requete supplémentaire est lancée
                filtre.FiltresGrandLivre.PeriodeId = ObtenirPeriodeIdPourChargerVisa();
                using (var bMouvements = ServiceProviderHelper<IConsultationMvtStreamingService>.Instance.ChargerConsultationGL(filtre))
                {
                    if (this.CheckBusinessResult(bMouvements.Br))
                    {
                        try
                        {
                            bResult = ConsultationMvtUITransformation.ConsultationMvtVersLigneConsultationMvtUI(filtre.DossierId, bMouvements.Stream, this, typeChargement);
                        }
                        catch (OutOfMemoryException)
                        {
                            bResult = new BusinessResult<List<LigneConsultationMvtUI>> { Value = new List<LigneConsultationMvtUI>() };
                            bResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriForm.DonneesTropVolumineuses", CultureInfo.CurrentUICulture));
                        }

                        // Visa data is optional; without it the visa properties and icons keep
                        // their previous values.
                        if (bMouvements.Visas != null)
                        {
                            this._listeVsolriTixte = bMouvements.Visas;

                            // Icons are built lazily the first time visas arrive, if any one of
                            // them is missing.
                            if (this._iconeVisaVise == null || this._iconeVisaNonVise == null || this._iconeSupervisaVise == null || this._iconeVisaDeviseAvecPref == null)
                                InitialiserIconeVisa();

                            this.ValoriserPropVisa(bMouvements.Visas);
                        }

                        this.AfficherIconeDocumentCptExoAssocie(bMouvements.PossedeDocument);
                    }
                    else
                    {
                        // A service failure also returns an empty list, carrying the service
                        // errors.
                        bResult = new BusinessResult<List<LigneConsultationMvtUI>> { Value = new List<LigneConsultationMvtUI>() };
                        bResult.Merge(bMouvements.Br);
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Effectue les traitements nécessaires avant le chargement des listes de la Consultation
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // Pending ticks may be saved first. Cancel stops the reload, but the reconciliation
            // refresh below still runs.
            if (this.DoitVerifierPointageEnCours)
            {
                if (this.ProposerEnregistrerEtEnregistrerPointage() != MessageBoxResult.Cancel)
                    base.AppliquerFiltre();
            }
            else
                base.AppliquerFiltre();

            // Reconciliation totals are recalculated from the ticked lines within the consulted
            // date range and saved only when the list is not empty. The flag is then cleared so
            // this is done once per request.
            if (this.DoitRafraichirRapprochement == true)
            {
                var intervalleDate = this.DonnerIntervalleDateConsultationGL();
                var listeRapprochements = PointageUIRules.RecalculeCumulRapprochement(CompteId, DossierId, this.PointageUIManager.ListeMvtParPointageIdPourIntervalDate(intervalleDate), this.EstCompteTVA().Value);

                if (!EnumerableHelper.IsNullOrEmpty(listeRapprochements))
                {
                    var bMaj = ServiceProviderHelper<IRapprochementService>.Instance.ModifierSoldeCalculeRapprochement(listeRapprochements);
                    this.CheckBusinessResult(bMaj);
                }

                this.DoitRafraichirRapprochement = false;
            }

            // Set back to true on every call, so one call that skips the pending-tick prompt does
            // not affect later filters.
            this.DoitVerifierPointageEnCours = true;
        }

        /// <summary>
        /// Fais les traitements spécifiques à effectuer avant l'appel du service de chargement de la consultation générale.
        /// </summary>
        /// <remarks>Ne pas positionner les propriétés NombreLigne, Solde Progressif</remarks>
        protected override void FaireAvantChargerConsultation()
        {
            base.FaireAvantChargerConsultation();

            // Lettering and tick state are reset before loading, so the selections from the
            // previous load do not apply to the new lines.
            this.LettrageManuelUIManager.Reinitialiser();
            this.ReinitialiserPointage();
            this.AnnulerModificationLettrageCommand.Refresh();
        }

        private void ReinitialiserPointage()
        {
            this.PointageUIManager.Reinitialiser();
            this.VisibilitePanelPointage = Visibility.Collapsed;
        }

        /// <summary>
        /// Fais les traitements spécifiques à effectuer après l'appel du service de chargement de la consultation générale.
        /// </summary>
        protected override void FaireApresChargerConsultation()
        {
            base.FaireApresChargerConsultation();

            this.DefinirVisibiliteRubansContextuels();
            this.ActualiserListesOptimiseesManagerPointage();
        }

        /// <summary>
        /// Permet de traiter spécifiquement les opérations à mener en tâche de fond.
        /// L'appel de cette méthode suppose que l'appel du service a déjà été fait.
        /// </summary>
        /// <remarks>Cette méthode est appelée par l'application</remarks>
        protected override void FaireApresInternalChargerConsultation()
        {
            base.FaireApresInternalChargerConsultation();
            // Column rights are set again after each load because they depend on the file and on
            // the current account.
            this.RemiseAZeroLignesLettrage();
            this.InitialiserAffichageColonnes();

            // Reloading after a save keeps the previous tick selection: it is copied, the list is
            // cleared, and the lines are ticked again.
            if (this.PointageUIManager.DoitRechargerSelectionPointage)
            {
                // Copied before Clear, because re-ticking a line adds its id back into this same
                // list.
                List<Guid> listeAncienneSelectionPointage = this.PointageUIManager.ListeMvtsSelectionnes.DeepCopy();

                // The flag is reset before re-ticking, so this path runs only once per reload.
                this.PointageUIManager.DoitRechargerSelectionPointage = false;
                this.PointageUIManager.ListeMvtsSelectionnes.Clear();

                foreach (var ligneMouvement in this.DonnerListeMvtView(listeAncienneSelectionPointage))
                {
                    if (ligneMouvement != null)
                    {
                        ligneMouvement.EstSelectionP = true;
                        // Re-ticked lines take the date of the current reconciliation.
                        ligneMouvement.DatePointage = this.CurrentEntity.Rapprochement.DateRapprochement;
                    }
                }
            }
            else
            {
                // Otherwise the reconciliation is reset to an empty one. The tick panel is hidden
                // only when no tick session is running.
                this.CurrentItem.SetValueWithoutEdit(ConsultationGL.ConsultationGLUIView.RapprochementProperty, this.DonnerRapprochementVidePourViewEnCours());

                if (!PointageUIManager.EstPointageEnCours)
                {
                    this.VisibilitePanelPointage = Visibility.Collapsed;

                    if (PointageUIManager.DoitReafficherCommentaire)
                        this.EstAfficheCommentaireCompte = true;
                }

                this.PointageUIManager.Reinitialiser();
            }
        }

        /// <summary>
        /// Initialise l'affichage des colonnes
        /// </summary>
        public void InitialiserAffichageColonnes()
        {
            // Defaults to false when the current file cannot be loaded.
            bool estEtalon = false;

            var bResultDossier = DossierDataProvider.ChargerDossierCourant(Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this).DossierId);
            if (this.CheckBusinessResult(bResultDossier) && bResultDossier.Value != null)
            {
                estEtalon = bResultDossier.Value.EstEtalon;
            }

            // Order matters: each indicator right is derived from the code or date right set just
            // before it.
            this.DroitColonneCodeLettrage = ConsultationGLUIRules.DroitColonneLettrage(ParametrageVisuel.EstPresentIndicateurLettrage.GetValueOrDefault(), estEtalon);
            this.DroitColonneIndicateurLettrage = ConsultationGLUIRules.DroitColonneIndicLettrage(this.DroitColonneCodeLettrage, ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault(), EstConsultationSeule);
            this.DroitColonneDatePointage = ConsultationGLUIRules.DroitColonnePointage(Compte != null && Compte.CompteInfosExerciceCompl.EstPointable, estEtalon);
            this.DroitColonneIndicateurPointage = ConsultationGLUIRules.DroitColonneIndicPointage(this.DroitColonneDatePointage, ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault(), EstConsultationSeule);
            this.EstPresentDevise = this.CurrentItem.ParamAffichage.EstPresentDevise.GetValueOrDefault();
        }
        #endregion
    }
}
