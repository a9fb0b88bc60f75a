using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Input;
using Lanlavik.Data.Totalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Grand livre analytique
    /// </summary>
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte
    {

        #region Redéfintions

        /// <summary>
        /// Enregistrer les mouvements analytique
        /// </summary>
        /// <returns>Vrai s'il n'y a pas d'erreur</returns>
        protected override bool EnregistrerConsultation()
        {
            bool resultatTraitement = true;

            // When the stock/supply display is combined with the by-activity split, this method
            // does the whole save itself, so the base save is skipped to avoid writing the same
            // rows twice.
            var enregistrementDejaTraite = ModeAffichageCourant == ModeAffichageGLAnalytique.StockAppro &&
                                           EstModeVentilerParActiviteActif;

            // The base save runs in every other case, and its result gates the stock/supply save
            // below.
            if (!enregistrementDejaTraite)
            {
                resultatTraitement = base.EnregistrerConsultation();
            }

            // The pure analytic mode stops after the base save. Every other mode also saves
            // allocations, stock/supply splits and merge data, but only if the base save
            // succeeded.
            if (resultatTraitement && ModeAffichageCourant != ModeAffichageGLAnalytique.Analytique)
            {
                //Obtenir les données à enregistrer
                var eclatementsEnregistrer = new List<MouvementLibreStockAppro>();
                var eclatementsSupprimer = new List<Guid>();
                var donneesFusionCreer = new List<DonneesFusion>();
                var donneesFusionSupprimer = new List<DonneesFusion>();

                // A non-null list of rows before the split means the grid shows split rows. The
                // original entries are rebuilt from those rows instead of being read from the
                // grid's change tracking.
                if (lignesAvantEclatement != null)//D2-14027 : Prise en compte de l'enregistrer dans une ventilation par activité
                {
                    var mouvementsOrigineModifies = ObtenirMouvementsOrigineModifiesAPartirMouvementsEclates();
                    //On prend la version d'origine dans un dictionnaire afin de garder le bon statut (créé ou modifié) pour les affectations analytiques
                    var lignesMvtOrigineModifiee = new List<LigneConsultationMvtUI>();
                    var lignesSansAffectationAModifier = new List<LigneConsultationMvtUI>();
                    // Only rows with neither an entry line nor a merge line are kept here, and the
                    // dictionary below applies the same rule.
                    var lignesSaisiesModifies = FiltrerMouvementsSansLigneSaisieEtSansLigneFusion(mouvementsOrigineModifies);
                    // Each row is its own key and maps to all of its allocations, not only the
                    // changed ones. ToDictionary throws if the filter ever yields the same row
                    // twice.
                    var dicLigneAvecAffectationAModifier =
                        FiltrerMouvementsSansLigneSaisieEtSansLigneFusion(mouvementsOrigineModifies).ToDictionary(
                            l => l, l => l.AffectationsAnalytique.AsEnumerable());
                    var affectationAnalytiqueModifie = ObtenirResultantesAEnregistrer(dicLigneAvecAffectationAModifier);

                    // The two lists passed after this call are filled in place. The save call
                    // below sends those lists, not a return value.
                    ObtenirMvtLibreStockApproAEnregistrer(lignesMvtOrigineModifiee,
                        mouvementsOrigineModifies, //F_LSTOCKAPPROGL
                        lignesSansAffectationAModifier,
                        eclatementsEnregistrer,//F_LIBREMOVSTOCKAPPRO
                        eclatementsSupprimer);
                    var mouvementsStockApproModifies = ObtenirMvtStockApproAEnregistrer(lignesSaisiesModifies);

                    // The first two lists passed here are the same instances given to the previous
                    // call, so whatever that call added to them is read here.
                    ObtenirDonneesFusionApproAEnregistrer(lignesMvtOrigineModifiee,
                        lignesSansAffectationAModifier,
                        donneesFusionCreer,
                        donneesFusionSupprimer);

                    //On Enregistre
                    var resultat = ServiceProviderHelper<IConsultationMvtService>.Instance.EnregistrerConsultationGLAnalytiqueStockAppro(DossierId, affectationAnalytiqueModifie,
                            eclatementsEnregistrer,//F_LIBREMOVSTOCKAPPRO
                            eclatementsSupprimer,
                            mouvementsStockApproModifies,
                            donneesFusionCreer,
                            donneesFusionSupprimer);

                    // The period cache is cleared only when the service reports success, so the
                    // next read reflects the saved entries. The business check below still decides
                    // the returned result.
                    if (resultat.IsSuccess)
                        InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).InvaliderCachePeriode();

                    resultatTraitement = CheckBusinessResult(resultat);
                }
                else//D2-14027 : Prise en compte de l'enregistrer en mode analytique classique sans facturation stock
                {
                    //On prend la version d'origine dans un dictionnaire afin de garder le bon statut (créé ou modifié) pour les affectations analytiques
                    var lignesMouvementsModifies = ConsultationGLUIView.ListeMvtProperty.GetModifiedItems(CurrentItem.ListeMvt);
                    var lignesMouvementsAjoutees = ConsultationGLUIView.ListeMvtProperty.GetAddedItems(CurrentItem.ListeMvt);
                    var lignesMouvementsSupprimees = ConsultationGLUIView.ListeMvtProperty.GetRemovedItems(CurrentItem.ListeMvt);
                    // Only rows whose stock/supply details changed are sent, as their updating
                    // entities.
                    var lignesSaisiesModifies = FiltrerMouvementsSansLigneSaisieEtSansLigneFusion(CurrentItem.ListeMvt, l => l.InfosMvtStockAppro.IsModified).Select(l => l.UpdatingEntity);
                    // Each updating entity maps to only the allocations changed on that row,
                    // unlike the split branch, which sends all of a row's allocations.
                    var lignesMouvementsAvecAffectationAnalytiquesModifies =
                            FiltrerMouvementsSansLigneSaisieEtSansLigneFusion(CurrentItem.ListeMvt, l => l.AffectationsAnalytique.IsModified).ToDictionary(l => l.UpdatingEntity, l => LigneConsultationMvtUIView.AffectationsAnalytiqueProperty.GetModifiedItems(l.AffectationsAnalytique).AsEnumerable());

                    List<RepartitionAnalytiqueGenerique> repartitiAnalytiquesModifiees = ObtenirResultantesAEnregistrer(lignesMouvementsAvecAffectationAnalytiquesModifies);//F_ANACCMODIFIE

                    ObtenirMvtLibreStockApproAEnregistrer(
                        lignesMouvementsAjoutees,
                        lignesMouvementsModifies, //F_LSTOCKAPPROGL
                        lignesMouvementsSupprimees,
                        eclatementsEnregistrer,//F_LIBREMOVSTOCKAPPRO
                        eclatementsSupprimer);
                    List<MouvementStockAppro> mouvementsStocksApprosModifies = ObtenirMvtStockApproAEnregistrer(lignesSaisiesModifies);

                    ObtenirDonneesFusionApproAEnregistrer(lignesMouvementsAjoutees,
                        lignesMouvementsSupprimees,
                        donneesFusionCreer,
                        donneesFusionSupprimer);

                    //On Enregistre
                    var resultat = ServiceProviderHelper<IConsultationMvtService>.Instance.EnregistrerConsultationGLAnalytiqueStockAppro(DossierId, repartitiAnalytiquesModifiees,
                        eclatementsEnregistrer,
                        eclatementsSupprimer,
                        mouvementsStocksApprosModifies,
                        donneesFusionCreer,
                        donneesFusionSupprimer);

                    if (resultat.IsSuccess)
                        InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).InvaliderCachePeriode();

                    resultatTraitement = CheckBusinessResult(resultat);
                }
            }

            //Suite à l'enregistrement en fusion de clés, il faut envoyer un message car il y a effectivement une modification de la clé.
            if (resultatTraitement)
            {
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ConsultationMouvementsModifierFusionCleEffectue);
                NotificationManager.EnvoyerMessages();
            }
            return resultatTraitement;
        }

        /// <summary>
        /// Méthode permettant de vérifier si le mouvement en cours est valide selon les filtres.
        /// </summary>
        /// <param name="ligneMvtUIView">Ligne mouvement</param>
        /// <returns>Vrai si le mouvement en cours est valide</returns>
        protected override bool EstMouvementValideSelonFiltres(LigneConsultationMvtUIView ligneMvtUIView)
        {
            // The allocation filter only narrows rows that already pass the base filters.
            bool ligneValide = base.EstMouvementValideSelonFiltres(ligneMvtUIView);
            if (ligneValide)
            {
                // The axis is read from the first allocation, so each row reaching here must have
                // at least one allocation.
                var affectations = CompteRules.ObtenirAffectationsAnalytiques(ligneMvtUIView.CompteMouvement,
                        ligneMvtUIView.AffectationsAnalytique[0].AxeId);
                // Any selection other than allocated or not allocated keeps every row that passed
                // the base filters.
                if (SelectionEtatAffectationAnalytique == EtatAffectationAnalytique.Affecte)
                {
                    ligneValide = ConsultationGLAnalytiqueUIRules.EstLigneMouvementAffecte(ligneMvtUIView.UpdatingEntity, affectations);
                }
                else if (SelectionEtatAffectationAnalytique == EtatAffectationAnalytique.NonAffecte)
                {
                    ligneValide = !ConsultationGLAnalytiqueUIRules.EstLigneMouvementAffecte(ligneMvtUIView.UpdatingEntity, affectations);
                }
            }
            return ligneValide;
        }

        protected override void InitialiserTotauxGroupe()
        {
            base.InitialiserTotauxGroupe();
            //On met à jour les colonnes dynamiques en fonction si oui ou non l'utilisateur est en mode "regroupement par activité"
            if (DernierFiltreApplique != null)
            {
                // The filter is rebuilt rather than read from the last applied one, so grouping
                // follows the current filter settings.
                var filtre = CreerInstanceFiltrePourChargement();
                if (FiltreConsultationMvtGLRules.EstFiltreGLAnalytique(filtre) &&
                     filtre.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite)
                {
                    // In by-activity grouping, totals are built as a tree keyed on the activity
                    // order column.
                    ListeLigneConsultation.DataTotal.InitTree(new[] { LigneConsultationMvtUIView.RgpActiviteOrdreProperty.Name });
                }
            }
        }

        protected override void MettreAJourPUSelection(decimal? totalMtDebit, decimal? totalMtCredit)
        {
            // The base updates its own unit prices first. This adds the split-based average
            // computed from the same debit and credit totals.
            base.MettreAJourPUSelection(totalMtDebit, totalMtCredit);
            //C2-12587 - Ajout d'un prix unitaire global en mode ventilation stock
            PUVentilationMoyenSelection = ConsultationMvtRules.ObtenirMontantPUMoyen(
                ListeLigneConsultation.DataTotalSelectedItems.GetTotal(LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name + "." + InfosMvtStockApproUIView.QuantiteVentilationProperty.Name), totalMtDebit, totalMtCredit);
        }

        protected override void MettreAJourPUGlobal(decimal? totalMtDebit, decimal? totalMtCredit)
        {
            // This uses the same calculation as the selection version, but over all rows.
            base.MettreAJourPUGlobal(totalMtDebit, totalMtCredit);
            //C2-12587 - Ajout d'un prix unitaire global en mode ventilation stock
            PUVentilationMoyenGlobal = ConsultationMvtRules.ObtenirMontantPUMoyen(
                ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name + "." + InfosMvtStockApproUIView.QuantiteVentilationProperty.Name), totalMtDebit, totalMtCredit);
        }
        /// <summary>
        /// Est-ce que le traitement de la réafficher des périodes est actif?
        /// </summary>
        protected override bool EstReaffichagePeriodeActif
        {
            // The condition reads as (stock managed || group by activity) ? false : base. The last
            // applied filter is dereferenced only when stock management is off, so it must not be
            // null then.
            get { return EstModeAffichageStockAppro || DernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite ? false : base.EstReaffichagePeriodeActif; }
        }

        ///<inheritdoc cref="ConsultationGLModuleBase.VisibiliteLigneTotalCompteVariation"/>
        [DependOn(nameof(ModeAffichageCourant))]
        [DependOn(nameof(ChangementLigneParamStocksApproGLCompte))]
        public override Visibility VisibiliteLigneTotalCompteVariation
        {
            get
            {
                // The variation total line is shown only in the stock/supply mode. It also depends
                // on the change counter, so it is re-evaluated when the account's settings change.
                return ModeAffichageCourant != ModeAffichageGLAnalytique.StockAppro ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// The counter dependency refreshes this label whenever the account settings object is
        /// replaced.
        /// </summary>
        [DependOn(nameof(ChangementLigneParamStocksApproGLCompte))]
        public string LibelleCompteVariationStockEnCours
        {
            get
            {
                // With no settings for the account, null is passed to the resource format, so the
                // label shows without an account.
                var numeroCompteVenti = LigneParamStocksApproGLCompte != null ? LigneParamStocksApproGLCompte.LibelleVentilationEnCours : null;
                //D2-13092 : Affichage de l'information de variation des stocks du compte pour facilité le rapprochement
                return ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.LibelleCompteVariationStockEnCours",
                    numeroCompteVenti);
            }
        }

        #endregion
        #region Propriétés publiques
        /// <summary>
        /// Le mode d'affichage courant
        /// </summary>
        public ConsultationGL.Enumeration.ModeAffichageGLAnalytique ModeAffichageCourant
        {
            get { return GetValue(ModeAffichageCourantProperty); }
            set { SetValue(ModeAffichageCourantProperty, value); }
        }

        /// <summary>
        /// La période complète de la consultation
        /// </summary>
        public Periode PeriodeCompleteConsultation
        {
            get { return GetValue(PeriodeCompleteConsultationProperty); }
            set { SetValue(PeriodeCompleteConsultationProperty, value); }
        }

        /// <summary>
        /// Est ce la période du module saisine est close?
        /// </summary>
        public bool? EstModuleStockPeriodeCompleteConsultationClos
        {
            get { return GetValue(EstModuleStockPeriodeCompleteConsultationClosProperty); }
            set { SetValue(EstModuleStockPeriodeCompleteConsultationClosProperty, value); }
        }

        /// <summary>
        /// Est il possible de modifier les lignes de la grille?
        /// </summary>
        public bool EstPossibleModifierGrille
        {
            get { return GetValue(EstPossibleModifierGrilleProperty); }
            set { SetValue(EstPossibleModifierGrilleProperty, value); }
        }
        /// <summary>
        /// Rigthtype associé à la valeur de EstPossibleModifierGrille
        /// </summary>
        [DependOn(nameof(EstPossibleModifierGrille))]
        public RightType EstPossibleModifierGrilleRightType
        {
            // Editable maps to a not-read-only right. A grid that cannot be edited becomes
            // read-only.
            get { return (!EstPossibleModifierGrille).ReadOnlyToRightType(); }
        }

        /// <summary>
        /// La sélection faite concernant la présence d'affectation analytique
        /// </summary>
        public EtatAffectationAnalytique SelectionEtatAffectationAnalytique
        {
            get { return GetValue(SelectionEtatAffectationAnalytiqueProperty); }
            set { SetValue(SelectionEtatAffectationAnalytiqueProperty, value); }
        }

        /// <summary>
        /// Est-on en mode analytique stock appro
        /// </summary>
        [DependOn(nameof(ModeAffichageCourant))]
        public bool EstModeAffichageStockAppro
        {
            get { return ModeAffichageCourant == ModeAffichageGLAnalytique.StockAppro; }
        }

        /// <summary>
        /// Cette variable nous indique s'il on est en mode "regroupement par activité"
        /// à l'aide du dernier filtre appliqué
        /// </summary>
        private bool EstModeVentilerParActiviteActif =>
            LigneParamStocksApproGLCompte != null &&
            ConsultationGLAnalytiqueUIRules.EstModeVentilerParActivite(DernierFiltreApplique);

        /// <summary>
        /// The short-circuit makes sure the filter is a general-ledger analytic one before its
        /// analytic part is read.
        /// </summary>
        public bool EstModeRegrouperParActiviteActif =>
            FiltreConsultationMvtGLRules.EstFiltreGLAnalytique(DernierFiltreApplique) &&
            DernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite;

        /// <summary>
        /// Est-ce que l'utilisateur courant à le droit d'accès au module de stock appro?
        /// </summary>
        public bool PossedeDroitStockAppro
        {
            get { return GetValue(PossedeDroitStockApproProperty); }
            set { SetValue(PossedeDroitStockApproProperty, value); }
        }

        /// <summary>
        /// Le paramétrage du dossier pour la gestion des stocks
        /// </summary>
        public ParamStocksApproGL ParamStockApproGL
        {
            get { return GetValue(ParamStockApproGLProperty); }
            set { SetValue(ParamStockApproGLProperty, value); }
        }

        /// <summary>
        /// Le paramétrage pour le compte actif
        /// </summary>
        public LigneParamStocksApproGL LigneParamStocksApproGLCompte
        {
            get { return GetValue(LigneParamStocksApproGLCompteProperty); }
            set { SetValue(LigneParamStocksApproGLCompteProperty, value); }
        }

        /// <summary>
        /// L'incrément à chaque fois que LigneParamStocksApproGLCompte change
        /// </summary>
        public int ChangementLigneParamStocksApproGLCompte
        {
            // Bindings depend on this counter rather than on the settings object, so it has to be
            // incremented whenever that object changes.
            get { return GetValue(ChangementLigneParamStocksApproGLCompteProperty); }
            set { SetValue(ChangementLigneParamStocksApproGLCompteProperty, value); }
        }

        /// <summary>
        /// Format de l'assiette
        /// </summary>
        public string FormatAssiette
        {
            get { return GetValue(FormatAssietteProperty); }
            set { SetValue(FormatAssietteProperty, value); }
        }

        /// <summary>
        /// C2-12587 - Ajout d'un prix unitaire global en mode ventilation stock
        /// </summary>
        public Decimal? PUVentilationMoyenGlobal
        {
            get => GetValue(PUVentilationMoyenGlobalProperty);
            set => SetValue(PUVentilationMoyenGlobalProperty, value);
        }

        /// <summary>
        /// C2-12587 - Ajout d'un prix unitaire global en mode ventilation stock
        /// </summary>
        public Decimal? PUVentilationMoyenSelection
        {
            get => GetValue(PUVentilationMoyenSelectionProperty);
            set => SetValue(PUVentilationMoyenSelectionProperty, value);
        }

        /// <summary>
        /// Le sens normal du compte
        /// </summary>
        public SensMontant SensNormalCompte
        {
            get { return GetValue(SensNormalCompteProperty); }
            set { SetValue(SensNormalCompteProperty, value); }
        }

        /// <summary>
        /// Identifiant d'axe par défaut du dossier
        /// à appliquer pendant le chargement.
        /// </summary>
        [DependOn("Filtres.DateFin")]
        public Guid FiltreAxeParDefautId
        {
            get
            {
                // The default axis is the first one listed for the financial year. The empty Guid
                // is returned when there is none, and callers must treat it as "no axis".
                IEnumerable<Axe> listeAxes = DonnerListeAxe(IdentifiantExerciceP.Value);
                if (listeAxes != null && listeAxes.Any())
                {
                    Axe axeDefaut = listeAxes.First();
                    return axeDefaut.Id;
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Obtient la l'identifiant du compte de dépense en cours lié au stock magasin du paramétrage stock/achats.
        /// </summary>
        public Guid? CompteLieStockMagasinId
        {
            get { return GetValue(CompteLieStockMagasinIdProperty); }
            set { SetValue(CompteLieStockMagasinIdProperty, value); }
        }

        /// <summary>
        /// Obtient la l'identifiant du compte lié au stock en cours du paramétrage stock/achats.
        /// </summary>
        public Guid? CompteLieStockEnCoursId
        {
            get { return GetValue(CompteLieStockEnCoursIdProperty); }
            set { SetValue(CompteLieStockEnCoursIdProperty, value); }
        }
        #endregion

        #region Commande

        /// <summary>
        /// Gets the OuvrirRepartitionCommand command.
        /// </summary>
        [DependOn(nameof(ModeAffichageCourant))]
        [DependOn("ExisteAuMoinsUneLigne")]
        public ViewCommand OuvrirRepartitionCommand
        {
            // This is get-only. Its availability is re-evaluated when the display mode or the
            // presence of rows changes.
            get { return GetValue(OuvrirRepartitionCommandProperty); }
        }
        #endregion
    }
}
