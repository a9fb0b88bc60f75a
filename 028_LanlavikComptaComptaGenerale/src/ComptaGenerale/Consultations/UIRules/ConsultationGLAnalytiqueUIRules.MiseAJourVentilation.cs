/*
 * Recalculates how a stock or supply movement line in the analytic general-ledger view is split
 * between in-progress, in-store and consumed shares. Each share is held both as a percentage and
 * as an amount base (assiette) derived from the line's total AssietteVentilation. When the user
 * edits one assiette, one percentage or the quantity, the public entry points first rebalance the
 * other percentages so the in-store and in-progress shares fit within 100 and consumed takes the
 * remainder, then rebuild the dependent assiettes from those percentages. Other routines decide
 * whether the split can be edited, move analytic allocation lists between shares, force one share
 * to 100% and copy the split from the previous line. Helpers pick the quantity to split from the
 * stock parameters and sign it through the account and intervals 112 and 113, loaded through
 * IConsultationMvtUIIntegration, with every load's BusinessResult merged in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CO.Res.Unlocalized;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Règles pour la vue ConsultationGLAnalytique (UI)
    /// </summary>
    public partial class ConsultationGLAnalytiqueUIRules
    {
        #region Méthodes privées
        /// <summary>
        /// Obtient la quantité de ventilation (pour une ligne de mouvement)
        /// en tenant compte du paramétrage
        /// dans les "Paramètres des stks/appros (G.L.)"
        /// </summary>
        /// <param name="ligneConsultationMvtUI"></param>
        /// <returns></returns>
        private static decimal? ObtenirQuantiteVentilation(LigneConsultationMvtUI ligneConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            // The fallback flag: with QteSiNonNulle a missing preferred quantity is replaced by
            // the other one; with any other setting the method returns null instead.
            bool repriseQteAutreQte = (ligneParamStocksApproGL.TypeRepriseQteVentilStocks == TypeRepriseQteVentilStocks.QteSiNonNulle);

            switch (ligneParamStocksApproGL.TypeQteVentilStocks)
            {
                // Quantite1 and ConvertieEnQuantite1 are handled alike: Quantite1 is preferred and
                // Quantite2 is only the fallback. E.g. Quantite1 null, Quantite2 = 12 and
                // QteSiNonNulle give 12; without QteSiNonNulle the switch breaks and null is
                // returned.
                case TypeQteVentilStocks.Quantite1:
                case TypeQteVentilStocks.ConvertieEnQuantite1:
                    if (ligneConsultationMvtUI.Quantite1 != null)
                        return ligneConsultationMvtUI.Quantite1;
                    else if (repriseQteAutreQte)
                        return ligneConsultationMvtUI.Quantite2;
                    break;

                // Mirror case: Quantite2 first, Quantite1 only as the fallback.
                case TypeQteVentilStocks.Quantite2:
                    if (ligneConsultationMvtUI.Quantite2 != null)
                        return ligneConsultationMvtUI.Quantite2;
                    else if (repriseQteAutreQte)
                        return ligneConsultationMvtUI.Quantite1;
                    break;

                // Any other enum value is rejected with InvalidEnumArgumentException, so a new
                // TypeQteVentilStocks member needs its own case here.
                default:
                    throw new InvalidEnumArgumentException("ligneParamStocksApproGL.TypeQteVentilStocks", (int) ligneParamStocksApproGL.TypeQteVentilStocks, typeof(TypeQteVentilStocks));
            }

            // Reached only when the chosen quantity is null and the fallback is not enabled.
            return null;
        }

        /// <summary>
        /// Obtient la quantité d'une ligne de Ecr. bien  signée pour une consultation G.L. des mouvements (non chargée par les GI.Bo)
        /// </summary>
        /// <param name="quantite"></param>
        /// <param name="ligneConsultationMvtUI"></param>
        /// <param name="ecritureConsultationMvtUI"></param>
        /// <param name="consultationMvtUIIntegration"></param>
        /// <returns></returns>
        private static BusinessResult<decimal?> ObtenirQuantiteSigne(decimal? quantite, LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI, IConsultationMvtUIIntegration consultationMvtUIIntegration)
        {
            // Signs a quantity according to the line: the account is loaded, then intervals 112
            // and 113, and EcritureRules.DeterminerQuantiteMvt derives the sign from the account,
            // the line's debit and credit amounts and those intervals. Each step runs only when
            // every earlier merged result is a success, so the first failure stops the chain.
            BusinessResult<decimal?> businessResult = new BusinessResult<decimal?>();

            // A null quantity skips every load; the result is returned as created, with its Value
            // never assigned.
            if (quantite != null)
            {
                // Charger le Compte
                BusinessResult<Compte> compteBusinessResult = consultationMvtUIIntegration.ChargerCompte(ecritureConsultationMvtUI.DossierId, ecritureConsultationMvtUI.ExerciceId, ligneConsultationMvtUI.CompteId);
                businessResult.Merge(compteBusinessResult);
                // An account that loads without error but comes back null also leaves Value
                // unassigned, with no message added.
                if (businessResult.IsSuccess && compteBusinessResult.Value != null)
                {
                    // Charger les Intervalles
                    businessResult.Merge(ConsultationGLAnalytiqueUIRules.ObtenirIntervallePourQuantiteSigne(ecritureConsultationMvtUI.DossierId, consultationMvtUIIntegration, out IntervalleCompte intervalle112, out IntervalleCompte intervalle113));
                    // The intervals come back through out parameters; either may be null when not
                    // found, and that null is passed on to DeterminerQuantiteMvt as is.
                    if (businessResult.IsSuccess)
                    {
                        // Quantité signée
                        BusinessResult<decimal?> quantiteSigneeBusinessResult = EcritureRules.DeterminerQuantiteMvt(quantite, compteBusinessResult.Value, ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit, intervalle112, intervalle113);
                        // Messages from the signing step join those of the account and interval
                        // loads in the one result.
                        businessResult.Merge(quantiteSigneeBusinessResult);
                        if (businessResult.IsSuccess)
                        {
                            // Value is copied only on success, so after any failure a caller
                            // reading Value gets the default rather than a partial figure.
                            businessResult.Value = quantiteSigneeBusinessResult.Value;
                        }
                    }
                }
            }

            // Holds every message merged from the account, interval and signing steps.
            return businessResult;
        }

        /// <summary>
        /// Obtient l'intervalle pour la quantité signée
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="consultationMvtUIIntegration"></param>
        /// <param name="intervalle112"></param>
        /// <param name="intervalle113"></param>
        /// <returns></returns>
        private static BusinessResult ObtenirIntervallePourQuantiteSigne(Guid dossierId, IConsultationMvtUIIntegration consultationMvtUIIntegration, out IntervalleCompte intervalle112, out IntervalleCompte intervalle113)
        {
            // Both out parameters are set to null first so they have a defined value on every
            // path, including failed or empty loads.
            BusinessResult businessResult = new BusinessResult();
            intervalle112 = null;
            intervalle113 = null;

            // Charger le Intervalle 112
            BusinessResult<IntervalleCompte> intervalle112BusinessResult = consultationMvtUIIntegration.ChargerIntervalle(dossierId, IntervalleRules.CodeInterv_112_CptesQteNegativeSiDebit);
            // Interval 113 is loaded only after interval 112 loaded successfully and was found; if
            // 112 is missing, both outputs stay null.
            businessResult.Merge(intervalle112BusinessResult);
            if (businessResult.IsSuccess && intervalle112BusinessResult.Value != null)
            {
                intervalle112 = intervalle112BusinessResult.Value;

                // Charger le Intervalle 113
                BusinessResult<IntervalleCompte> intervalle113BusinessResult = consultationMvtUIIntegration.ChargerIntervalle(dossierId, IntervalleRules.CodeInterv_113_CptesQteNegativeSiCredit);

                // A failure loading interval 113 is merged into the result, while intervalle112
                // keeps the value already loaded.
                businessResult.Merge(intervalle113BusinessResult);
                if (businessResult.IsSuccess && intervalle113BusinessResult.Value != null)
                    intervalle113 = intervalle113BusinessResult.Value;
            }

            // Success does not mean both intervals were found; a missing interval shows up only as
            // a null output.
            return businessResult;
        }

        #endregion

        #region Contrôles d'état

        /// <summary>
        /// Possibilité de ventiler un mvt de stock/approvisionnement dans la consultation G.L.
        /// </summary>
        /// <returns></returns>
        public static bool EstPossibleVentiler(ModeAffichageGLAnalytique modeAffichageGLAnalytique, FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique, List<InfosMvtStockApproUI> listeInfosMvtStockApproUI)
        {
            // Ventilation is offered only in StockAppro display mode, with filters present, no
            // grouping by activity and a non-empty list; when all four hold, the answer is true as
            // soon as one entry is modifiable.
            if ((modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro) && (filtresConsultationMvtGLAnalytique != null) 
                && (!filtresConsultationMvtGLAnalytique.RegrouperParActivite) && (!listeInfosMvtStockApproUI.IsNullOrEmpty()))
                return listeInfosMvtStockApproUI.Where(i => i.EstModifiable).Any();

            // Any other display mode, null filters, grouping by activity or a null or empty list
            // gives false.
            return false;
        }

        /// <summary>
        /// Contrôle si la ventilation est modifiable (eclater par activité oui or mouvement de stock et seulement quand stock non clos)
        /// </summary>
        /// <param name="estModuleStocksClos"></param>
        /// <param name="estEclaterParActivite"></param>
        /// <returns></returns>
        public static bool EstVentilationModifiable(bool estModuleStocksClos, bool estEclaterParActivite)
        {
            // Editable only when both flags are false: a closed stock module or a split exploded
            // by activity each blocks editing on its own.
            return ((!estModuleStocksClos) && (!estEclaterParActivite));
        }

        #endregion

        #region Mise à jour des pourcentages et assiettes de ventilation

        /// <summary>
        /// Met à jour les pourcentages et assiettes - suite à la modification d'une assiette
        /// </summary>
        /// <param name="infosMvtStockApproUI"></param>
        /// <param name="typeMouvementStockAppro"></param>
        /// <param name="typeVentilationStocks"></param>
        /// <param name="nbDecimalesArrondiMontant"></param>
        public static void MettreAJourVentilationSuiteModificationAssiette(InfosMvtStockApproUI infosMvtStockApproUI,
                                                                            TypeMouvementStockAppro typeMouvementStockAppro,
                                                                            TypeVentilationStocks typeVentilationStocks,
                                                                            int nbDecimalesArrondiMontant)
        {
            // A null or zero total base is skipped so it is never used as a divisor; the edited
            // share's percentage then keeps its previous value, while the other percentages and
            // assiettes are still recomputed below.
            if (infosMvtStockApproUI.AssietteVentilation != null && infosMvtStockApproUI.AssietteVentilation != 0.0m)
            {
                // Only the edited share's percentage is derived here, from its assiette over the
                // total, rounded to NBDECIMALES_POURCVENTILATION decimals; the assiette the user
                // typed is left as entered.
                switch (typeMouvementStockAppro)
                {
                    case TypeMouvementStockAppro.EnCours:
                        infosMvtStockApproUI.PourcentageEnCours = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(infosMvtStockApproUI.AssietteEnCours, infosMvtStockApproUI.AssietteVentilation, NBDECIMALES_POURCVENTILATION, true);
                        break;
                    case TypeMouvementStockAppro.EnMagasin:
                        infosMvtStockApproUI.PourcentageEnMagasin = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(infosMvtStockApproUI.AssietteEnMagasin, infosMvtStockApproUI.AssietteVentilation, NBDECIMALES_POURCVENTILATION, true);
                        break;
                    default:
                        // Consomme is rejected here; only the in-progress and in-store assiettes
                        // can be edited this way.
                        throw new InvalidEnumArgumentException(nameof(typeMouvementStockAppro), (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
                }
            }

            // Percentages must be settled before the assiettes, because MettreAJourAutresAssiettes
            // reads them.
            MettreAJourAutresPourcentages(infosMvtStockApproUI, typeMouvementStockAppro);

            // Rebuilds the non-edited stock share and the consumed assiette from the updated
            // percentages; the edited assiette is not recomputed.
            MettreAJourAutresAssiettes(infosMvtStockApproUI, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);
        }

        /// <summary>
        /// Met à jour les pourcentages et assiettes - suite à la modification d'un pourcentage
        /// </summary>
        /// <param name="infosMvtStockApproUI"></param>
        /// <param name="typeMouvementStockAppro"></param>
        /// <param name="typeVentilationStocks"></param>
        /// <param name="nbDecimalesArrondiMontant"></param>
        public static void MettreAJourVentilationSuiteModificationPourcentage(InfosMvtStockApproUI infosMvtStockApproUI,
                                                                            TypeMouvementStockAppro typeMouvementStockAppro,
                                                                            TypeVentilationStocks typeVentilationStocks,
                                                                            int nbDecimalesArrondiMontant)
        {
            // The other percentages are rebalanced first so that all three assiettes below come
            // from the final figures.
            MettreAJourAutresPourcentages(infosMvtStockApproUI, typeMouvementStockAppro);

            // The edited share's assiette is rebuilt from its own percentage and the total, using
            // the ventilation type and the amount rounding; Consomme is not accepted as the edited
            // share.
            switch (typeMouvementStockAppro)
            {
                case TypeMouvementStockAppro.EnCours:
                    infosMvtStockApproUI.AssietteEnCours = ConsultationGLAnalytiqueRules.CalculerAssiette(infosMvtStockApproUI.PourcentageEnCours, infosMvtStockApproUI.AssietteVentilation, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                case TypeMouvementStockAppro.EnMagasin:
                    infosMvtStockApproUI.AssietteEnMagasin = ConsultationGLAnalytiqueRules.CalculerAssiette(infosMvtStockApproUI.PourcentageEnMagasin, infosMvtStockApproUI.AssietteVentilation, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                default:
                    throw new InvalidEnumArgumentException(nameof(typeMouvementStockAppro), (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
            }

            // Then the other stock share and the consumed share, so all three assiettes follow the
            // same percentages.
            MettreAJourAutresAssiettes(infosMvtStockApproUI, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);

        }

        /// <summary>
        /// Met à jour les quantités, les assiettes et les pourcentages - suite à la modification d'une qté (d'une ligne de mvt)
        /// </summary>
        /// <param name="ligneConsultationMvtUI"></param>
        /// <param name="ecritureConsultationMvtUI"></param>
        /// <param name="ligneParamStocksApproGL"></param>
        /// <param name="nbDecimalesArrondiMontant"></param>
        /// <param name="consultationMvtUIIntegration"></param>
        public static BusinessResult MettreAjourVentilationSuiteModificationQuantite(LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL,
                                                                                    int nbDecimalesArrondiMontant, IConsultationMvtUIIntegration consultationMvtUIIntegration)
        {
            // Only ventilation types other than ParMontant react to a quantity change; with
            // ParMontant nothing is recalculated. Otherwise quantity and unit price are set by
            // DefinirQuantiteEtPUVentilation, whose messages are merged, and the split is
            // recomputed as though the in-store percentage had been edited, which keeps that
            // percentage and rebuilds every assiette. The recalculation runs whatever the merged
            // result holds.
            BusinessResult businessResult = new BusinessResult();

            // Assiettes
            if (ligneParamStocksApproGL.TypeVentilationStocks != TypeVentilationStocks.ParMontant)
            {
                // Définir la quantité et le PU
                businessResult.Merge(DefinirQuantiteEtPUVentilation(ligneConsultationMvtUI, ecritureConsultationMvtUI, ligneParamStocksApproGL, consultationMvtUIIntegration));

                // Mettre à jour la ventilation en fonction de la nouvelle quantité
                MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUI.InfosMvtStockAppro, TypeMouvementStockAppro.EnMagasin, ligneParamStocksApproGL.TypeVentilationStocks, nbDecimalesArrondiMontant);
            }

            // Holds only the messages merged from DefinirQuantiteEtPUVentilation, if it ran.
            return businessResult;
        }

        /// <summary>
        /// Met à jour les 2 autres pourcentages - en fct du premier
        /// </summary>
        /// <param name="infosMvtStockApproUI"></param>
        /// <param name="typeMouvementStockAppro"></param>
        private static void MettreAJourAutresPourcentages(InfosMvtStockApproUI infosMvtStockApproUI, TypeMouvementStockAppro typeMouvementStockAppro)
        {
            // Missing percentages count as 0. The flag is true only when in-store plus in-progress
            // exceeds 100, and only then is the non-edited stock share cut back.
            bool ventilationEnMagasinEtEnCoursPepareParRapportAuTotal = ((infosMvtStockApproUI.PourcentageEnMagasin.GetValueOrDefault() + infosMvtStockApproUI.PourcentageEnCours.GetValueOrDefault()) > 100);

            switch (typeMouvementStockAppro)
            {
                case TypeMouvementStockAppro.EnCours:
                    // E.g. EnCours edited to 70 with EnMagasin at 50: the sum 120 exceeds 100, so
                    // EnMagasin becomes 100 − 70 = 30.
                    if (ventilationEnMagasinEtEnCoursPepareParRapportAuTotal)
                    {
                        infosMvtStockApproUI.PourcentageEnMagasin = ComptaGeneraleRules.NullSiZero(100 - infosMvtStockApproUI.PourcentageEnCours.GetValueOrDefault());
                    }
                    break;

                case TypeMouvementStockAppro.EnMagasin:
                    if (ventilationEnMagasinEtEnCoursPepareParRapportAuTotal)
                    {
                        // Mirror case: EnMagasin edited to 100 with EnCours at 40 gives EnCours
                        // 100 − 100 = 0, passed through NullSiZero.
                        infosMvtStockApproUI.PourcentageEnCours = ComptaGeneraleRules.NullSiZero(100 - infosMvtStockApproUI.PourcentageEnMagasin.GetValueOrDefault());
                    }
                    break;

                default:
                    // Consomme cannot be the edited share here; it is always derived below.
                    throw new InvalidEnumArgumentException(nameof(typeMouvementStockAppro), (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
            }

            // Consumed takes whatever is left. Continuing the first example, 100 − 30 − 70 = 0;
            // with EnMagasin 50 and EnCours 20 and no cut-back, it is 30.
            infosMvtStockApproUI.PourcentageConsomme = ComptaGeneraleRules.NullSiZero(100 - infosMvtStockApproUI.PourcentageEnMagasin.GetValueOrDefault() - infosMvtStockApproUI.PourcentageEnCours.GetValueOrDefault());
        }

        /// <summary>
        /// Met à jour les 2 autres assiettes - en fct du premier
        /// </summary>
        /// <param name="infosMvtStockApproUI"></param>
        /// <param name="typeMouvementStockAppro"></param>
        /// <param name="typeVentilationStocks"></param>
        /// <param name="nbDecimalesArrondiMontant"></param>
        private static void MettreAJourAutresAssiettes(InfosMvtStockApproUI infosMvtStockApproUI, TypeMouvementStockAppro typeMouvementStockAppro,
                                                        TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            // Only the stock share that was not edited is rebuilt here; the edited share's
            // assiette is set by the caller or kept as typed.
            switch (typeMouvementStockAppro)
            {
                case TypeMouvementStockAppro.EnCours:
                    // Edited share EnCours: the in-store assiette follows its possibly cut-back
                    // percentage.
                    infosMvtStockApproUI.AssietteEnMagasin = ConsultationGLAnalytiqueRules.CalculerAssiette(infosMvtStockApproUI.PourcentageEnMagasin, infosMvtStockApproUI.AssietteVentilation, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                case TypeMouvementStockAppro.EnMagasin:
                    // Edited share EnMagasin: the in-progress assiette follows its possibly
                    // cut-back percentage.
                    infosMvtStockApproUI.AssietteEnCours = ConsultationGLAnalytiqueRules.CalculerAssiette(infosMvtStockApproUI.PourcentageEnCours, infosMvtStockApproUI.AssietteVentilation, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                default:
                    // Consomme is rejected, matching MettreAJourAutresPourcentages.
                    throw new InvalidEnumArgumentException(nameof(typeMouvementStockAppro), (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
            }

            // Like the other CalculerAssiette calls, the percentage comes first and the
            // base second.
            infosMvtStockApproUI.AssietteConsomme = ConsultationGLAnalytiqueRules.CalculerAssiette(infosMvtStockApproUI.PourcentageConsomme, infosMvtStockApproUI.AssietteVentilation, typeVentilationStocks, nbDecimalesArrondiMontant);
        }

        /// <summary>
        /// Met à jour l'affectation en fonction du changement de pourcentage
        /// </summary>
        public static void MettreAJourAffectationVentilation(bool estDiminutionVentilation, InfosMvtStockApproUI infosMvtStockApproUI,
                                                             TypeMouvementStockAppro typeMouvementStockAppro)
        {
            // Adjusts the analytic allocation lists after a percentage change; for the two stock
            // shares estDiminutionVentilation is forwarded to VentilationStockRules.
            switch (typeMouvementStockAppro)
            {
                case TypeMouvementStockAppro.EnCours:
                    // Arguments go edited share first, then the other stock share, then consumed,
                    // with the three allocation lists in that same order; the EnMagasin case swaps
                    // the first two.
                    VentilationStockRules.MettreAjourAffectationStock(estDiminutionVentilation, infosMvtStockApproUI.PourcentageEnCours, infosMvtStockApproUI.PourcentageEnMagasin, infosMvtStockApproUI.PourcentageConsomme,
                                                                        infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations, infosMvtStockApproUI.AffectationAnalytiqueEnMagasin.ListeAffectations, infosMvtStockApproUI.AffectationAnalytiqueConsomme.ListeAffectations);
                    break;

                case TypeMouvementStockAppro.EnMagasin:
                    VentilationStockRules.MettreAjourAffectationStock(estDiminutionVentilation, infosMvtStockApproUI.PourcentageEnMagasin, infosMvtStockApproUI.PourcentageEnCours, infosMvtStockApproUI.PourcentageConsomme, 
                                                                        infosMvtStockApproUI.AffectationAnalytiqueEnMagasin.ListeAffectations, infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations, infosMvtStockApproUI.AffectationAnalytiqueConsomme.ListeAffectations);
                    break;

                case TypeMouvementStockAppro.Consomme:
                    // For Consomme nothing happens unless its percentage is above zero.
                    if ((infosMvtStockApproUI.PourcentageConsomme != null) && (infosMvtStockApproUI.PourcentageConsomme.Value > 0m))
                    {
                        // Existing consumed allocations are kept; a list is copied into it only
                        // when it has no analytic line yet.
                        if (!RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueConsomme.ListeAffectations))
                        {
                            // With lines on both stock shares, the in-progress list is the one
                            // copied.
                            if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnMagasin.ListeAffectations)
                                        && RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations))
                            {
                                RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations, infosMvtStockApproUI.AffectationAnalytiqueConsomme.ListeAffectations);
                            }
                            else
                            {
                                // Here at most one of the two stock lists has lines, so at most
                                // one of the following copies runs.
                                if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnMagasin.ListeAffectations))
                                {
                                    RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnMagasin.ListeAffectations,
                                                                                                        infosMvtStockApproUI.AffectationAnalytiqueConsomme.ListeAffectations);
                                }

                                if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations))
                                {
                                    RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations,
                                                                                                        infosMvtStockApproUI.AffectationAnalytiqueConsomme.ListeAffectations);
                                }
                            }
                        }

                        // A stock share with a null percentage has its allocation list emptied;
                        // this runs only in the consumed branch with a positive consumed
                        // percentage.
                        if (infosMvtStockApproUI.PourcentageEnMagasin == null)
                            infosMvtStockApproUI.AffectationAnalytiqueEnMagasin.ListeAffectations.Clear();

                        if (infosMvtStockApproUI.PourcentageEnCours == null)
                            infosMvtStockApproUI.AffectationAnalytiqueEnCours.ListeAffectations.Clear();
                    }
                    break;

                default:
                    throw new InvalidEnumArgumentException(nameof(typeMouvementStockAppro), (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
            }
        }

        /// <summary>
        /// Met les pourcentages à 100% en fonction du type de mouvement stock/appro
        /// </summary>
        /// <param name="infosMvtStockApproUI"></param>
        /// <param name="typeMouvementStockAppro"></param>
        /// <param name="typeVentilationStocks"></param>
        /// <param name="nbDecimalesArrondiMontant"></param>
        public static void AffecterCentPourcVentilation(InfosMvtStockApproUI infosMvtStockApproUI, TypeMouvementStockAppro typeMouvementStockAppro, TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            // Each case ends with MettreAJourVentilationSuiteModificationPourcentage, so every
            // percentage and assiette is rebalanced from the forced value.
            int cent = 100;

            switch (typeMouvementStockAppro)
            {
                // To give consumed 100%, both stock shares are nulled one after the other. With
                // EnCours 30 and EnMagasin 20, the first pass gives consumed 100 − 20 = 80 and the
                // second gives 100.
                case TypeMouvementStockAppro.Consomme:
                    infosMvtStockApproUI.PourcentageEnCours = null;
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(infosMvtStockApproUI, TypeMouvementStockAppro.EnCours, typeVentilationStocks, nbDecimalesArrondiMontant);

                    infosMvtStockApproUI.PourcentageEnMagasin = null;
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(infosMvtStockApproUI, TypeMouvementStockAppro.EnMagasin, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                case TypeMouvementStockAppro.EnCours:
                    // A null percentage also differs from 100, so it is set too. The recalculation
                    // then cuts EnMagasin to 100 − 100 = 0 if the two summed above 100, and
                    // consumed becomes 100 − 0 − 100 = 0; both pass through NullSiZero.
                    if (infosMvtStockApproUI.PourcentageEnCours != 100m)
                    {
                        infosMvtStockApproUI.PourcentageEnCours = cent;
                    }
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(infosMvtStockApproUI, TypeMouvementStockAppro.EnCours, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                case TypeMouvementStockAppro.EnMagasin:
                    // Same as the in-progress case, with the roles of the two stock shares
                    // swapped.
                    if (infosMvtStockApproUI.PourcentageEnMagasin != 100m)
                    {
                        infosMvtStockApproUI.PourcentageEnMagasin = cent;
                    }
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(infosMvtStockApproUI, TypeMouvementStockAppro.EnMagasin, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                default:
                    // Unknown movement types are rejected.
                    throw new InvalidEnumArgumentException(nameof(typeMouvementStockAppro), (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
            }
        }

        /// <summary>
        /// Reporter la ventilation de la ligne de Mvt précédente (saisie G.L. ou import catalogue)
        /// </summary>
        /// <param name="ligneConsultationMvtUI"></param>
        /// <param name="ligneConsultationMvtUIPrec"></param>
        /// <param name="typeMouvementStockAppro"></param>
        public static void RecopierVentilationLignePrecedente(LigneConsultationMvtUI ligneConsultationMvtUI, LigneConsultationMvtUI ligneConsultationMvtUIPrec,
                                                            TypeMouvementStockAppro typeMouvementStockAppro, TypeVentilationStocks typeVentilationStocks,
                                                            int nbDecimalesArrondiMontant)
        {
            // Récupérer les affectations si > 0
            switch (typeMouvementStockAppro)
            {
                // Dispatches on the movement type; a value outside the three cases changes
                // nothing, since this switch has no default.
                case TypeMouvementStockAppro.EnCours:
                    RecopierVentilationLignePrecedenteMvtEnCours(ligneConsultationMvtUI, ligneConsultationMvtUIPrec, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                case TypeMouvementStockAppro.EnMagasin:
                    RecopierVentilationLignePrecedenteMvtEnMagasin(ligneConsultationMvtUI, ligneConsultationMvtUIPrec, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);
                    break;

                // The consumed case takes only the two lines, with no ventilation type or
                // rounding.
                case TypeMouvementStockAppro.Consomme:
                    RecopierVentilationLignePrecedenteMvtConsomme(ligneConsultationMvtUI, ligneConsultationMvtUIPrec);
                    break;
            }
        }

        /// <summary>
        /// Reporter la ventilation de la ligne de Mvt précédente (saisie G.L. ou import catalogue (sens Entrée)
        /// </summary>
        /// <param name="ligneConsultationMvtUI"></param>
        /// <param name="ligneConsultationMvtUIPrec"></param>
        /// <param name="typeMouvementStockAppro"></param>
        private static void RecopierVentilationLignePrecedenteMvtEnCours(LigneConsultationMvtUI ligneConsultationMvtUI, LigneConsultationMvtUI ligneConsultationMvtUIPrec,
                                                                TypeMouvementStockAppro typeMouvementStockAppro, TypeVentilationStocks typeVentilationStocks,
                                                                int nbDecimalesArrondiMontant)
        {
            // Nothing is copied when the previous line has no in-progress percentage.
            if (ligneConsultationMvtUIPrec.InfosMvtStockAppro.PourcentageEnCours != null)
            {
                // The percentage is copied and the whole split recomputed before allocations are
                // touched, so MettreAJourAffectationVentilation below sees the final percentages.
                ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours = ligneConsultationMvtUIPrec.InfosMvtStockAppro.PourcentageEnCours;

                // Mettre à jour la ventilation
                ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUI.InfosMvtStockAppro, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);

                // The previous line's in-progress allocations are copied only when it holds at
                // least one analytic line.
                if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(ligneConsultationMvtUIPrec.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations))
                {
                    RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(ligneConsultationMvtUIPrec.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations,
                                                                                        ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations);
                    // For a line still in Etat.Initial, each merged line in ListeLigneFusionnee
                    // receives a copy of the allocations just placed on this line.
                    if(ligneConsultationMvtUI.Etat == Etat.Initial)
                    {
                        foreach (var item in ligneConsultationMvtUI.ListeLigneFusionnee)
                        {
                            RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations,
                                                                                       item.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations);
                        }
                    }
                }
                    
                // Called with false, as a change that is not a reduction; it uses the
                // typeMouvementStockAppro passed in, which is EnCours when reached through
                // RecopierVentilationLignePrecedente.
                ConsultationGLAnalytiqueUIRules.MettreAJourAffectationVentilation(false, ligneConsultationMvtUI.InfosMvtStockAppro, typeMouvementStockAppro);
                // For a line in Etat.Initial the split is then carried to its merged lines by
                // ReporterVentilationSurFusion; this runs even when no allocations were copied
                // above.
                if (ligneConsultationMvtUI.Etat == Etat.Initial)
                    ConsultationGLAnalytiqueUIRules.ReporterVentilationSurFusion(false, ligneConsultationMvtUI, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);
            }
        }


        #endregion
    }
}
