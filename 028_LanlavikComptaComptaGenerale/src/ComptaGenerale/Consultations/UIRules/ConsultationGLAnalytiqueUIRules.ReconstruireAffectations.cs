using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Classe méthode de gestion des règles liés au fusion/éclatement
    /// </summary>
    public partial class ConsultationGLAnalytiqueUIRules
    {
        /// <summary>
        /// Apliquer les règles de business sur le mouvement origine suite à l'éclatement/fusion
        /// </summary>
        /// <param name="mouvementOrigine"> Le mouvement origine</param>
        /// <param name="mouvementsEclates"> Les mouvements éclatés</param>
        /// <param name="axeId">Identifiant axe analytique</param>
        /// <param name="activites">Liste des activités</param>
        /// <param name="sensNormalCompte">Sens normal du compte</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de décimales pour montant</param>
        /// <param name="typeVentilationStocks">Type de ventilation des stocks</param>
        /// <returns>BusinessResult avec le mouvement origine</returns>
        public static BusinessResult<LigneConsultationMvtUI> ActualiserMouvementDepuisMouvementsEclates(LigneConsultationMvtUI mouvementOrigine,
            IEnumerable<LigneConsultationMvtUI> mouvementsEclates,
            Guid axeId,
            IEnumerable<Activite> activites,
            SensMontant sensNormalCompte,
            short nombreDecimalesArrondiMontant,
            TypeVentilationStocks typeVentilationStocks)
        {
            BusinessResult<LigneConsultationMvtUI> resultActualiserMvt = new BusinessResult<LigneConsultationMvtUI>();
            Func<LigneConsultationMvtUI, decimal?> donnerAssietteVentilation = (m) => m.InfosMvtStockAppro.AssietteVentilation;
            Func<LigneConsultationMvtUI, decimal?> donnerAssietteEnMagasin = (m) => m.InfosMvtStockAppro.AssietteEnMagasin;
            Func<LigneConsultationMvtUI, decimal?> donnerAssietteEnCours = (m) => m.InfosMvtStockAppro.AssietteEnCours;
            Func<LigneConsultationMvtUI, decimal?> donnerAssietteConsomme = (m) => m.InfosMvtStockAppro.AssietteConsomme;

            // Si Assiette ventilation est a 0
            bool estFauxCalculAssiette = donnerAssietteVentilation(mouvementOrigine).GetValueOrDefault() == 0;

            // A zero or missing ventilation base on the origin switches every base to a derived
            // value. The ventilation base becomes the amount in the account's normal direction,
            // and each stage base becomes that amount times the stage percentage. The stored bases
            // are not trusted in this case.
            if (estFauxCalculAssiette)
            {
                // The stage calculators below capture this delegate. It must be replaced before
                // them, or they would still read the zero stored base.
                donnerAssietteVentilation = (m) => ComptaGeneraleRules.ObtenirMontantSelonSensNormal(m.MontantDebit, m.MontantCredit, sensNormalCompte);
                donnerAssietteEnMagasin = (m) => ConsultationGLAnalytiqueRules.CalculerAssiette(m.InfosMvtStockAppro.PourcentageEnMagasin, donnerAssietteVentilation(m), typeVentilationStocks, nombreDecimalesArrondiMontant);
                donnerAssietteEnCours = (m) => ConsultationGLAnalytiqueRules.CalculerAssiette(m.InfosMvtStockAppro.PourcentageEnCours, donnerAssietteVentilation(m), typeVentilationStocks, nombreDecimalesArrondiMontant);
                donnerAssietteConsomme = (m) => ConsultationGLAnalytiqueRules.CalculerAssiette(m.InfosMvtStockAppro.PourcentageConsomme, donnerAssietteVentilation(m), typeVentilationStocks, nombreDecimalesArrondiMontant);
            }

            //  1/ Calcul Assiette et Pourcentage sur mouvement origine à partir mouvementsEclates
            CalculerAssietteEtPourcentageSurMouvementOrigine(mouvementOrigine, mouvementsEclates, estFauxCalculAssiette, donnerAssietteVentilation, donnerAssietteEnMagasin, donnerAssietteEnCours, donnerAssietteConsomme);

            // 2/ Reconstruction des affectations sur mouvement origine et enfant à partir des mouvements éclatés
            ReconstruireLesAffectationsAPartirMouvementsEclates(mouvementOrigine, mouvementsEclates, activites, donnerAssietteEnMagasin, donnerAssietteEnCours, donnerAssietteConsomme);

            //Si l'origine est au statut fusionné
            if (mouvementOrigine.Etat == Etat.Fusion)
            {
                // This must run after the origin's percentages and stage allocations are rebuilt,
                // because merged lines copy them as they stand.
                foreach (LigneConsultationMvtUI mvtFusionne in mouvementOrigine.ListeLigneFusionnee)
                {
                    CalculerPourcentageEtAssietteSurMouvementFusionne(mvtFusionne, mouvementOrigine);
                    ReconstruireLesAffectationsSurMouvementFusionne(mvtFusionne, mouvementOrigine);
                }
            }

            // 3/ Calcul affectation résultante sur  mouvementOrigine
            resultActualiserMvt.Merge(CalculAffectationResultante(mouvementOrigine, axeId, activites));

            // Value is set only on success. A failed result carries its errors and no movement.
            if (resultActualiserMvt.IsSuccess)
            {
                resultActualiserMvt.Value = mouvementOrigine;
            }

            return resultActualiserMvt;
        }

        /// <summary>
        /// Méthode pour reconstruire les affectations à partir des mouvements éclatés
        /// </summary>
        /// <param name="mouvementOrigine">Le mouvement origine</param>
        /// <param name="mouvementsEclates">Les mouvements éclatés</param>
        /// <param name="activites">Liste des activités</param>
        /// <param name="donnerAssietteEnMagasin">Méthode donner assiette en magasin</param>
        /// <param name="donnerAssietteEnCours">Méthode donner assiette en cours</param>
        /// <param name="donnerAssietteConsomme">Méthode donner assiette consomm</param>
        internal static void ReconstruireLesAffectationsAPartirMouvementsEclates(LigneConsultationMvtUI mouvementOrigine, IEnumerable<LigneConsultationMvtUI> mouvementsEclates, IEnumerable<Activite> activites, Func<LigneConsultationMvtUI, decimal?> donnerAssietteEnMagasin, Func<LigneConsultationMvtUI, decimal?> donnerAssietteEnCours, Func<LigneConsultationMvtUI, decimal?> donnerAssietteConsomme)
        {
            // The three stages are rebuilt independently, each from its own base calculator and
            // its own allocation.
            ReconstruireLesAffectationsAPartirMouvementsEclates(mouvementOrigine, mouvementsEclates, donnerAssietteEnMagasin, (m) => m.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin, activites);
            ReconstruireLesAffectationsAPartirMouvementsEclates(mouvementOrigine, mouvementsEclates, donnerAssietteEnCours, (m) => m.InfosMvtStockAppro.AffectationAnalytiqueEnCours, activites);
            ReconstruireLesAffectationsAPartirMouvementsEclates(mouvementOrigine, mouvementsEclates, donnerAssietteConsomme, (m) => m.InfosMvtStockAppro.AffectationAnalytiqueConsomme, activites);
        }

        /// <summary>
        /// Reconstruire ligne affectation sur les mouvements fusionné
        /// </summary>
        /// <param name="mouvementFusionne">Mouvement à fusionné</param>
        /// <param name="mouvementOrigine">Mouvement Origine</param>
        private static void ReconstruireLesAffectationsSurMouvementFusionne(LigneConsultationMvtUI mouvementFusionne, LigneConsultationMvtUI mouvementOrigine)
        {
            ReconstruireLesAffectationsSurMouvementFusionne(mouvementFusionne, mouvementOrigine, (m => m.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin));
            ReconstruireLesAffectationsSurMouvementFusionne(mouvementFusionne, mouvementOrigine, (m => m.InfosMvtStockAppro.AffectationAnalytiqueEnCours));
            ReconstruireLesAffectationsSurMouvementFusionne(mouvementFusionne, mouvementOrigine, (m => m.InfosMvtStockAppro.AffectationAnalytiqueConsomme));
        }

        /// <summary>
        /// Méthode permettant de calculer la répartition d'origine du mouvement en fonction des mouvements eclatés résultants
        /// </summary>
        /// <param name="mouvementOrigine">Le mouvement origine</param>
        /// <param name="axeId">Identifiant axe analytique</param>
        /// <param name="activites">Liste des activités</param>
        private static BusinessResult CalculAffectationResultante(LigneConsultationMvtUI mouvementOrigine, Guid axeId, IEnumerable<Activite> activites)
        {
            BusinessResult result = new BusinessResult();

            AffectationAnalytiqueMvtUI affectationOrigine = mouvementOrigine.AffectationsAnalytique.FirstOrDefault(aff => GuidHelper.IsEqual(aff.AxeId, axeId));

            // The list is cleared before the calculation, so on failure the origin is left with no
            // allocation on this axis. FirstOrDefault gives null when the origin has no allocation
            // for axeId, and the Clear call would then throw.
            affectationOrigine.ListeAffectations.Clear();

            BusinessResult<List<LigneAffectationAnalytique>> resultListAffectationRes = CalculerAffectationResultante(mouvementOrigine, axeId, activites);

            result.Merge(resultListAffectationRes);

            if (result.IsSuccess)
            {
                affectationOrigine.ListeAffectations.AddRange(resultListAffectationRes.Value);

                if (mouvementOrigine.Etat == Etat.Fusion)
                {
                    foreach (LigneConsultationMvtUI m in mouvementOrigine.ListeLigneFusionnee)
                    {
                        // A merged line lacking an allocation on this axis gives null here, and
                        // the next line would throw.
                        affectationOrigine = m.AffectationsAnalytique.FirstOrDefault(aff => GuidHelper.IsEqual(aff.AxeId, axeId));

                        affectationOrigine.ListeAffectations.Clear();

                        // Each merged line receives an independently recomputed copy of the
                        // origin's resulting allocation, never a shared list instance. A failure
                        // stops the loop, leaving the lines already processed filled and the
                        // current one cleared.
                        resultListAffectationRes = CalculerAffectationResultante(mouvementOrigine, axeId, activites);
                        result.Merge(resultListAffectationRes);

                        if (!result.IsSuccess)
                        {
                            break;
                        }

                        affectationOrigine.ListeAffectations.AddRange(resultListAffectationRes.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode générique pour reconstruire ligne affectation sur les mouvements fusionné
        /// </summary>
        /// <param name="mouvementFusionEnfant">Mouvement fusionné</param>
        /// <param name="mouvementFusionParent">Mouvement fusionne parent</param>
        /// <param name="donnerAffectation">Method qui retourne affectation</param>
        private static void ReconstruireLesAffectationsSurMouvementFusionne(LigneConsultationMvtUI mouvementFusionEnfant, LigneConsultationMvtUI mouvementFusionParent, Func<LigneConsultationMvtUI, AffectationAnalytiqueMvtUI> donnerAffectation)
        {
            // The child's list is always cleared. When the parent has no lines, the child is left
            // empty rather than keeping stale lines.
            var affectationFusionEnfant = donnerAffectation(mouvementFusionEnfant);
            var affectationFusionParent = donnerAffectation(mouvementFusionParent);
            affectationFusionEnfant.ListeAffectations.Clear();

            if (!affectationFusionParent.ListeAffectations.IsNullOrEmpty())
            {
                // Lines are duplicated so that later edits to a merged line's allocation don't
                // alter the parent's.
                affectationFusionEnfant.ListeAffectations.AddRange(RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(affectationFusionParent.ListeAffectations));
            }
        }

        /// <summary>
        /// Reconstruire les listes des affectations sur le mouvement origine à fusionné
        /// </summary>
        /// <param name="mouvementOrigine">Le mouvement origine</param>
        /// <param name="mouvementsEclates">Les mouvements éclatés</param>
        /// <param name="donnerAssiette">Assiette</param>
        /// <param name="donnerAffectation">Affectation</param>
        /// <param name="activites">Liste des activités</param>
        private static void ReconstruireLesAffectationsAPartirMouvementsEclates(LigneConsultationMvtUI mouvementOrigine,
            IEnumerable<LigneConsultationMvtUI> mouvementsEclates,
            Func<LigneConsultationMvtUI, decimal?> donnerAssiette,
            Func<LigneConsultationMvtUI, AffectationAnalytiqueMvtUI> donnerAffectation,
            IEnumerable<IActivite> activites)
        {
            var affectationMvtOrigine = donnerAffectation(mouvementOrigine);

            // Base total à 100 % pour la ventillation
            int BASE_TOTAL_POUR_VENTILLATION = 100;

            // Calcul La somme des prorata, faire la distribution dès le 1er Eclaté, on affectation le restant sur le dernier
            int ordre = 0;
            LigneAffectationAnalytique derniereLigne = null;

            affectationMvtOrigine.ListeAffectations.Clear();

            // Only the first allocation line of each split movement counts. A split movement with
            // several activities is grouped under its first one, and split movements with no
            // allocation are skipped entirely.
            var mvtEclatesGroupByActivite = mouvementsEclates.Where(m => !donnerAffectation(m).ListeAffectations.IsNullOrEmpty()).GroupBy(m => donnerAffectation(m).ListeAffectations[0].ActiviteId.Value);

            // Each group becomes one allocation line, ordered by IActiviteComparer. Ordre follows
            // that sorted order, so the last line is always the activity that sorts last. First
            // throws if an activity id from the split movements is not in activites.
            foreach (var activite in mvtEclatesGroupByActivite.Select(g => activites.First(a => a.Id.Equals(g.Key)))
                .OrderBy(a => a, new IActiviteComparer()))
            {
                // Obtenir les mouvements par activité
                IEnumerable<LigneConsultationMvtUI> mvtEclatesParActivité = mvtEclatesGroupByActivite.First(g => g.Key.Equals(activite.Id));

                // Assiette mouvements éclatés par activité
                var assietteEclate = CalculerAssiette(mvtEclatesParActivité, donnerAssiette);

                LigneAffectationAnalytique ligneAffectation = new LigneAffectationAnalytique();
                ligneAffectation.ActiviteId = activite.Id;
                ligneAffectation.RadicalCodeActivite = CodeActiviteRules.Dupliquer(activite.CodeActivite);
                ligneAffectation.AxeAnalytiqueId = activite.AxeAnalytiqueId;
                ligneAffectation.Ordre = ordre++;
                // The percentage is this activity's summed split base over the origin's base for
                // the same stage. With the other stage calculators, the origin base here is the
                // value set by the earlier percentage step, so that step must run first.
                ligneAffectation.Pourcentage = RepartitionAnalytiqueRules.CalculerPourcentageRepartitionAnalytique(assietteEclate, donnerAssiette(mouvementOrigine), DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE);
                ligneAffectation.EstRepartitionProrata = false;

                affectationMvtOrigine.ListeAffectations.Add(ligneAffectation);

                derniereLigne = ligneAffectation;
            }

            if (derniereLigne != null && !affectationMvtOrigine.ListeAffectations.IsNullOrEmpty() && affectationMvtOrigine.ListeAffectations.Count > 1)
            {
                // Affecter le restant pour la dernière ligne
                var sommeAutresLigne = affectationMvtOrigine.ListeAffectations.Where(l => l != derniereLigne).Select(l => l.Pourcentage).Sum();
                // The last line takes the rounding remainder, so the lines always total exactly
                // 100. For example, three activities rounded to 33.33 each give the last one 100 -
                // 66.66 = 33.34. With a single line this step is skipped, and that line keeps its
                // computed percentage, which may differ from 100 when the split bases don't sum to
                // the origin base.
                derniereLigne.Pourcentage = (BASE_TOTAL_POUR_VENTILLATION - sommeAutresLigne);
            }
        }

        /// <summary>
        /// Méthode privée pour calculer l'assiette
        /// </summary>
        /// <param name="mouvementsEclates">Les mouvements éclatés</param>
        /// <param name="donnerAssiette">Calcul Assiette</param>
        /// <returns>Assiette calculé</returns>
        internal static decimal? CalculerAssiette(IEnumerable<LigneConsultationMvtUI> mouvementsEclates, Func<LigneConsultationMvtUI, decimal?> donnerAssiette)
        {
            decimal? assiette = 0;

            foreach (var mvtEclate in mouvementsEclates)
            {
                decimal? assietteCourant = donnerAssiette(mvtEclate);
                // A split movement with no base for this stage counts as zero rather than nulling
                // the whole sum.
                assiette = assiette + assietteCourant.GetValueOrDefault();
            }

            // A zero total is returned as null, the same as when there are no movements. Callers
            // therefore get null, not 0, for a stage nobody uses, and the percentage computed from
            // it follows that null.
            if (assiette.GetValueOrDefault() == 0)
            {
                assiette = null;
            }

            return assiette;
        }

        /// <summary>
        /// Méthode permettant de calculer l'assiette et pourcentage sur mouvement origine
        /// </summary>
        /// <param name="mouvementOrigine">Mouvement Origine</param>
        /// <param name="mouvementsEclates">Mouvements éclatés</param>
        /// <param name="estFauxCalculAssiette">Si assiette est zero</param>
        /// <param name="donnerAssietteVentilation">Calcul Assiette</param>
        /// <param name="donnerAssietteEnMagasin">Assiette en magasin</param>
        /// <param name="donnerAssietteEnCours">Assiette en Cours</param>
        /// <param name="donnerAssietteConsomme">Assiette consommé</param>
        internal static void CalculerAssietteEtPourcentageSurMouvementOrigine(LigneConsultationMvtUI mouvementOrigine, IEnumerable<LigneConsultationMvtUI> mouvementsEclates, bool estFauxCalculAssiette, Func<LigneConsultationMvtUI, decimal?> donnerAssietteVentilation, Func<LigneConsultationMvtUI, decimal?> donnerAssietteEnMagasin, Func<LigneConsultationMvtUI, decimal?> donnerAssietteEnCours, Func<LigneConsultationMvtUI, decimal?> donnerAssietteConsomme)
        {
            // On prend l'assiette ventilation du mouvement origine
            var assietteOrigine = donnerAssietteVentilation(mouvementOrigine);

            //cas où l'on a pas d'assiette de ventilation
            if (estFauxCalculAssiette)
            {
                //Calculer les assiettes en fonction de l'assiette ventilation précedent
                var assietteEnMagasinEclate = CalculerAssiette(mouvementsEclates, donnerAssietteEnMagasin);
                // In the derived-base case only the percentages are written back. The origin's
                // stored stage bases are left unchanged, since the derived delegates recompute
                // them on demand.
                var assietteEnCoursEclate = CalculerAssiette(mouvementsEclates, donnerAssietteEnCours);
                var assietteConsommeEclate = CalculerAssiette(mouvementsEclates, donnerAssietteConsomme);

                //Recalculator les pourcentages à logique d'origine
                var mouvementUI = mouvementOrigine.InfosMvtStockAppro;
                mouvementUI.PourcentageEnMagasin = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(assietteEnMagasinEclate, assietteOrigine, NBDECIMALES_POURCVENTILATION, true);
                mouvementUI.PourcentageEnCours = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(assietteEnCoursEclate, assietteOrigine, NBDECIMALES_POURCVENTILATION, true);
                mouvementUI.PourcentageConsomme = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(assietteConsommeEclate, assietteOrigine, NBDECIMALES_POURCVENTILATION, true);
            }
            else
            {
                //l'assiette en magasin sur mouvement origine,
                // c’est la somme des assiettes en magasin des mouvements eclatés
                mouvementOrigine.InfosMvtStockAppro.AssietteEnMagasin = CalculerAssiette(mouvementsEclates, m => m.InfosMvtStockAppro.AssietteEnMagasin);

                // l'assiette en cours sur le mouvement origine,
                // c’est la somme des assiettes en cours des mouvements eclatés
                mouvementOrigine.InfosMvtStockAppro.AssietteEnCours = CalculerAssiette(mouvementsEclates, m => m.InfosMvtStockAppro.AssietteEnCours);

                // l'assiette Consommé sur mouvement Origine,
                // c’est la somme des assiettes Consommé des mouvements eclatés
                mouvementOrigine.InfosMvtStockAppro.AssietteConsomme = CalculerAssiette(mouvementsEclates, m => m.InfosMvtStockAppro.AssietteConsomme);

                //Recalculator les pourcentages à logique d'origine
                var mouvementUI = mouvementOrigine.InfosMvtStockAppro;
                // These must follow the three base assignments above, since they read the bases
                // just stored.
                mouvementUI.PourcentageEnMagasin = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(mouvementUI.AssietteEnMagasin, assietteOrigine, NBDECIMALES_POURCVENTILATION, true);
                mouvementUI.PourcentageEnCours = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(mouvementUI.AssietteEnCours, assietteOrigine, NBDECIMALES_POURCVENTILATION, true);
                mouvementUI.PourcentageConsomme = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(mouvementUI.AssietteConsomme, assietteOrigine, NBDECIMALES_POURCVENTILATION, true);
            }
        }

        /// <summary>
        /// Calcul Pourcentage et Assiette sur mouvement fusionné
        /// </summary>
        /// <param name="mouvementFusionne">Mouvement fusionné</param>
        /// <param name="mouvementOrigine">Mouvement Origine </param>
        internal static void CalculerPourcentageEtAssietteSurMouvementFusionne(LigneConsultationMvtUI mouvementFusionne, LigneConsultationMvtUI mouvementOrigine)
        {
            // les Pourcentage sur mouvementOrigine copiées sur tous les mouvementFusionnés
            mouvementFusionne.InfosMvtStockAppro.PourcentageEnMagasin = mouvementOrigine.InfosMvtStockAppro.PourcentageEnMagasin;
            mouvementFusionne.InfosMvtStockAppro.PourcentageEnCours = mouvementOrigine.InfosMvtStockAppro.PourcentageEnCours;
            mouvementFusionne.InfosMvtStockAppro.PourcentageConsomme = mouvementOrigine.InfosMvtStockAppro.PourcentageConsomme;

            //mod3 si on est en fusionné on réinitialise les assiettes => calcul à partir des pourcentages
            var mvt = mouvementFusionne.InfosMvtStockAppro;

            // A merged line keeps its own ventilation base. Only the percentages are shared, so
            // each merged line's stage bases are scaled to its own amount. For example, 40% of a
            // 250 base gives 100.
            mvt.AssietteEnMagasin = ComptaGeneraleRules.CalculerMontantAPartirPourcentage(mvt.PourcentageEnMagasin, mvt.AssietteVentilation, NBDECIMALES_POURCVENTILATION);
            mvt.AssietteEnCours = ComptaGeneraleRules.CalculerMontantAPartirPourcentage(mvt.PourcentageEnCours, mvt.AssietteVentilation, NBDECIMALES_POURCVENTILATION);
            mvt.AssietteConsomme = ComptaGeneraleRules.CalculerMontantAPartirPourcentage(mvt.PourcentageConsomme, mvt.AssietteVentilation, NBDECIMALES_POURCVENTILATION);
        }

        /// <summary>
        /// Méthode permettant de savoir si l'action fusion est accessible
        /// </summary>
        /// <param name="modeAffichageGLAnalytique">Mode affiachage GLAnalytique</param>
        /// <param name="filtresConsultationMvtGLAnalytique">Filtre consultation mvt GLAnalytique</param>
        /// <returns>Si fusion accessible</returns>
        public static bool EstFusionAccessible(ModeAffichageGLAnalytique modeAffichageGLAnalytique, FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique)
        {
            // Merging is offered only in the stock-supply view, with every movement of the
            // financial year loaded, and with neither grouping nor ventilation by activity. A null
            // filter makes this return false.
            return filtresConsultationMvtGLAnalytique != null && modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro && SontTousMouvementsExercicePresents(filtresConsultationMvtGLAnalytique) && !filtresConsultationMvtGLAnalytique.RegrouperParActivite && !EstModeVentilerParActivite(filtresConsultationMvtGLAnalytique);
        }

        /// <summary>
        /// Méthode permettant de savoir si l'action fusion peut etre effectué 
        /// </summary>
        /// <param name="modeAffichageGLAnalytique">Mode affiachage GLAnalytique</param>
        /// <param name="filtresConsultationMvtGLAnalytique">Filtre consultation mvt GLAnalytique</param>
        /// <param name="estModuleStockClos">Si module Stock est Clos</param>
        /// <param name="nbLigneSelectionnees">Nombre de ligne sélectionnée</param>
        /// <returns>Si fusion possible</returns>
        public static bool EstPossibleFusionner(ModeAffichageGLAnalytique modeAffichageGLAnalytique, FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique, bool estModuleStockClos, int nbLigneSelectionnees)
        {
            // At least two selected lines and an open stock module are also required. The filter
            // is dereferenced here before EstFusionAccessible checks it for null, so a null filter
            // throws unless the stock module is closed or one line or fewer is selected.
            return !estModuleStockClos && nbLigneSelectionnees > 1 && !filtresConsultationMvtGLAnalytique.RegrouperParActivite && !EstModeVentilerParActivite(filtresConsultationMvtGLAnalytique) && EstFusionAccessible(modeAffichageGLAnalytique, filtresConsultationMvtGLAnalytique);
        }
    }
}
