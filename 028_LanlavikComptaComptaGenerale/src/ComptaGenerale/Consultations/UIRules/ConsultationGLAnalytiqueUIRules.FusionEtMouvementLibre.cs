/*
 * These are the stock and supply rules for the analytic general ledger consultation screen,
 * covering merged lines and free movements. For a merge, VerifierEstPossibleFusionner checks that
 * no bucket with a zero base carries an analytic allocation. InitialiserLigneConsultationMvtFusion
 * then builds a Fusion line and a new entry from a master line and passes the entry to the
 * integration layer. CalculerDonneesLigneConsultationMvtFusion totals the amounts and quantities
 * of the lines in ListeLigneFusionnee onto that line. A free movement is put in Etat.Saisie by
 * InitialiserMvtLibreStockAppro, and the later public free-movement methods throw unless the line
 * is in that state. Reading and writing the entered quantity share one routing helper, so both
 * always use the same Quantite field.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    public partial class ConsultationGLAnalytiqueUIRules
    {
        #region Fusion de lignes d'ecritures GLA Stock

        /// <summary>
        /// Détermine si la fusion est possible entre plusieurs lignes de mouvement comptable.
        /// La règle appliquée est la suivante :
        ///   - toutes les lignes à assiette nulle doivent ne contenir aucune affectation analytique.
        /// </summary>
        /// <param name="lignesAFusionner">Liste des lignes qui doivent être fusionnées.</param>
        /// <param name="donnerAffectation">La méthode à appeler pour récupérer les affectations analytiques d'une ligne fusionnée.</param>
        /// <param name="donnerAssiette">La méthode à appeler pour récupérer l'assiette d'un mouvement pour une ligne fusionnée.</param>
        /// <returns>
        /// True si la fusion est possible avec les paramètres sélectionnés, false sinon.
        /// </returns>
        private static bool EstPossibleFusionner(IEnumerable<LigneConsultationMvtUI> lignesAFusionner, Func<LigneConsultationMvtUI, AffectationAnalytiqueMvtUI> donnerAffectation, Func<LigneConsultationMvtUI, decimal?> donnerAssiette)
        {
            // Gathers every allocation line found on lines whose base is zero. The merge is
            // allowed only if this list stays empty.
            List<LigneAffectationAnalytique> lignesAnalytiquesFusionnees = new List<LigneAffectationAnalytique>();

            // The pipeline keeps lines whose base is null or 0, because GetValueOrDefault turns
            // null into 0. It fetches each kept line's allocation, drops allocations whose
            // ListeAffectations is null or empty, and yields the lists. Example: a line with base
            // 0 and 2 allocation lines, plus a line with base 50 and 3 lines, adds 2 entries. The
            // result is then false.
            foreach (List<LigneAffectationAnalytique> listeListesAffectation in lignesAFusionner.Where(l => donnerAssiette(l).GetValueOrDefault() == 0).Select(l => donnerAffectation(l)).Where(aff => !aff.ListeAffectations.IsNullOrEmpty()).Select(aff => aff.ListeAffectations))
            {
                lignesAnalytiquesFusionnees.AddRange(listeListesAffectation);
            }

            // An empty lignesAFusionner, or one with no zero-base line, gives true.
            return lignesAnalytiquesFusionnees.Count == 0;
        }

        /// <summary>
        /// Méthode a appellé afin de vérifier la possibilité de fusionner les lignes contenues dans la liste passée en paramètre.
        /// Vérifie que toutes les lignes "Assiette en ... = 0" ne sont pas ventilées.
        /// </summary>
        public static BusinessResult<bool> VerifierEstPossibleFusionner(IEnumerable<LigneConsultationMvtUI> lignesAFusionner)
        {
            // Callers judge the outcome by the errors added below. This method never assigns a
            // value to the result.
            BusinessResult<bool> br = new BusinessResult<bool>();

            // Vérifie que toutes les lignes "Assiette en magasin = 0" ne sont pas ventilées
            bool possibleFusionner = true;
            // The buckets are checked in order: in store, in progress, then consumed. Each later
            // check runs only if the earlier ones passed. Which bucket failed is not reported,
            // because one shared message is added.
            possibleFusionner = EstPossibleFusionner(lignesAFusionner, m => m.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin, m => m.InfosMvtStockAppro.AssietteEnMagasin);

            // Vérifie que toutes les lignes "Assiette en cours 0" ne sont pas ventilées
            if (possibleFusionner)
                possibleFusionner = EstPossibleFusionner(lignesAFusionner, m => m.InfosMvtStockAppro.AffectationAnalytiqueEnCours, m => m.InfosMvtStockAppro.AssietteEnCours);


            // Vérifie que toutes les lignes "Assiette consommée 0" ne sont pas ventilées
            if (possibleFusionner)
                possibleFusionner = EstPossibleFusionner(lignesAFusionner, m => m.InfosMvtStockAppro.AffectationAnalytiqueConsomme, m => m.InfosMvtStockAppro.AssietteConsomme);

            // A failure is reported as a missing-data error, using the resource text about an
            // empty base.
            if (!possibleFusionner)
                br.AddError(COBusinessErrorKinds.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.FusionImpossibleAssietteVide"));

            return br;
        }

        /// <summary>
        /// Est pourcentage fusion valide.
        /// </summary>
        /// <param name="ligneConsultationMvtUI">The ligne consultation mvt user interface.</param>
        /// <returns></returns>
        public static bool EstPourcentagesFusionValide(LigneConsultationMvtUI ligneConsultationMvtUI)
        {
            // Only a line already marked Fusion may be checked. Any other state throws instead of
            // returning false.
            if (ligneConsultationMvtUI.Etat != Etat.Fusion)
                throw new ArgumentException("La ligneConsultationMvtUI doit être une ligne de Fusion (Etat = Fusion)", nameof(ligneConsultationMvtUI));

            // Vérifie que les pourcentages sont compris entre 0 et 100
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme.HasValue)
                if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme.Value < 0 || ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme.Value > 100)
                    return false;

            // Each set percentage must lie within 0 to 100, both bounds included. A null
            // percentage skips its range check.
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours.HasValue)
                if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours.Value < 0 || ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours.Value > 100)
                    return false;

            // After this check, the sum check counts a null percentage as 0.
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.HasValue)
                if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.Value < 0 || ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.Value > 100)
                    return false;

            // Vérifie que la somme des pourcentages est égale à 100
            if ((ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme ?? 0) + (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours ?? 0) + (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin ?? 0) != 100)
                return false;

            // This is reached only when every set percentage is in range and the three add up to
            // exactly 100. Example: consumed 30, in progress null and in store 70 passes, while
            // consumed 50 alone fails.
            return true;
        }
        #endregion


        #region Gestion des actions

        /// <summary>
        /// Returns true only when a filter exists, lines are not grouped by activity, the activity
        /// breakdown mode is off, the stock module is not closed, and at least one listed line is
        /// in Fusion state. A null filter returns false before the list is touched.
        /// </summary>
        public static bool EstPossibleAnnulerFusion(FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique, List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, bool estModuleStockClos)
        {
            return filtresConsultationMvtGLAnalytique != null 
                   && !filtresConsultationMvtGLAnalytique.RegrouperParActivite 
                   && !EstModeVentilerParActivite(filtresConsultationMvtGLAnalytique) 
                   && !estModuleStockClos
                   && listeLigneConsultationMvtUI.Count >= 1 
                   && listeLigneConsultationMvtUI.Where(l => l.Etat == Etat.Fusion).Any();
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Builds the merge line from the master line. It keeps the master's Id and display fields,
        /// sets Etat to Fusion and Ordre to 1, creates a matching entry and returns it through the
        /// out parameter. Amounts, quantities and percentages are not copied here;
        /// CalculerDonneesLigneConsultationMvtFusion fills amounts and quantities later.
        /// </summary>
        private static LigneConsultationMvtUI InitialiserLigneConsultationMvtFusion(
            LigneConsultationMvtUI ligneConsultationMvtUIMaitre, 
            EcritureConsultationMvtUI ecritureConsultationMvtUIMaitre,
            IConsultationMvtUIIntegration consultationMvtUIIntegration,
            out EcritureConsultationMvtUI ecritureConsultationMvtUIFusion)
        {
            // Création de la ligne de fusion à partir du maître
            LigneConsultationMvtUI ligneConsultationMvtFusion = new LigneConsultationMvtUI()
            {
                Id = ligneConsultationMvtUIMaitre.Id,
                Etat = Etat.Fusion,
                Ordre = 1,
                CompteId = ligneConsultationMvtUIMaitre.CompteId,
                Compte = ligneConsultationMvtUIMaitre.Compte,
                Date = ligneConsultationMvtUIMaitre.Date,
                DateOrigine = ligneConsultationMvtUIMaitre.DateOrigine,
                Date1 = ligneConsultationMvtUIMaitre.Date1,
                Date2 = ligneConsultationMvtUIMaitre.Date2,
                Libelle = ligneConsultationMvtUIMaitre.Libelle,
                NoPiece = ligneConsultationMvtUIMaitre.NoPiece,
                Journal = ligneConsultationMvtUIMaitre.Journal,
                Numero = ligneConsultationMvtUIMaitre.Numero,
                EstVerrouille = ligneConsultationMvtUIMaitre.EstVerrouille,
                EstCompteLie = ligneConsultationMvtUIMaitre.EstCompteLie,
            };

            // A fresh Key keeps the merge line's stock data distinct from the master's. Only the
            // operation date is carried over.
            ligneConsultationMvtFusion.InfosMvtStockAppro = new InfosMvtStockApproUI()
            {
                Key = Guid.NewGuid(),
                DateOperation = ligneConsultationMvtUIMaitre.InfosMvtStockAppro.DateOperation,
            };
            // Receives the axis of the master's consumed allocation and the master's editable
            // flag. The master's AffectationAnalytiqueConsomme must therefore be non-null.
            CompleterMvtStockAppro(ligneConsultationMvtFusion.InfosMvtStockAppro, ligneConsultationMvtUIMaitre.InfosMvtStockAppro.AffectationAnalytiqueConsomme.AxeId, ligneConsultationMvtUIMaitre.InfosMvtStockAppro.EstModifiable);

            // The new entry uses the master entry's dossier, exercise and period.
            ecritureConsultationMvtUIFusion = CreerEcritureConsultationMvtUI(ligneConsultationMvtFusion, ecritureConsultationMvtUIMaitre.DossierId, ecritureConsultationMvtUIMaitre.ExerciceId, ecritureConsultationMvtUIMaitre.PeriodeId);

            // Copies the master entry's header data (dates, invoice, GED flag, piece label,
            // comment, site) onto the merge entry.
            ecritureConsultationMvtUIFusion.DateFacture = ecritureConsultationMvtUIMaitre.DateFacture;
            ecritureConsultationMvtUIFusion.DateModification = ecritureConsultationMvtUIMaitre.DateModification;
            ecritureConsultationMvtUIFusion.DateValidation = ecritureConsultationMvtUIMaitre.DateValidation;
            ecritureConsultationMvtUIFusion.ExisteDocumentGED = ecritureConsultationMvtUIMaitre.ExisteDocumentGED;
            ecritureConsultationMvtUIFusion.LibellePiece = ecritureConsultationMvtUIMaitre.LibellePiece;
            ecritureConsultationMvtUIFusion.NoFacture = ecritureConsultationMvtUIMaitre.NoFacture;
            ecritureConsultationMvtUIFusion.Commentaire = ecritureConsultationMvtUIMaitre.Commentaire;
            ecritureConsultationMvtUIFusion.Site = ecritureConsultationMvtUIMaitre.Site;

            // The new entry is handed to the integration layer before the line is returned to the
            // caller.
            consultationMvtUIIntegration.NouvelleEcritureUI(ecritureConsultationMvtUIFusion);

            return ligneConsultationMvtFusion;
        }

        /// <summary>
        /// Sums the debit, credit and both quantities of the merged lines into the merge line.
        /// Errors from loading accounts or deriving quantities are gathered in the returned result
        /// rather than thrown.
        /// </summary>
        private static BusinessResult CalculerDonneesLigneConsultationMvtFusion(
            LigneConsultationMvtUI ligneConsultationMvtUIFusion,
            SensMontant sensNormalCompteConsulte,
            IntervalleCompte Intervalle112,
            IntervalleCompte Intervalle113,
            IConsultationMvtUIIntegration consultationMvtUIIntegration)
        {
            BusinessResult br = new BusinessResult();

            // The totals start as null, so a total stays null when no merged line has that value.
            // The screen then shows it empty rather than 0.
            decimal? montantCreditTotal = null;
            decimal? montantDebitTotal = null;
            decimal? quantite1Total = null;
            decimal? quantite2Total = null;

            foreach (LigneConsultationMvtUI ligne in ligneConsultationMvtUIFusion.ListeLigneFusionnee)
            {
                // Each merged line's own entry supplies the dossier and exercise needed to load
                // that line's account.
                var ecriture = consultationMvtUIIntegration.ObtenirEcritureUI(ligne.EcritureId);

                // Amounts are summed for every line, before the quantity checks that may skip the
                // rest of the loop.
                if (ligne.MontantCredit.HasValue)
                    montantCreditTotal = montantCreditTotal.GetValueOrDefault() + ligne.MontantCredit;

                if (ligne.MontantDebit.HasValue)
                    montantDebitTotal = montantDebitTotal.GetValueOrDefault() + ligne.MontantDebit;

                // A line with no quantity needs no account, so the load is skipped.
                if (!ligne.Quantite1.HasValue && !ligne.Quantite2.HasValue)
                    continue;

                // The account load's errors are merged into the shared result.
                BusinessResult<Compte> GetCompte = consultationMvtUIIntegration.ChargerCompte(ecriture.DossierId, ecriture.ExerciceId, ligne.CompteId);
                br.Merge(GetCompte);

                // br.IsSuccess is checked on the accumulated result, not only on this line's load.
                // Whether quantities are added therefore also depends on every earlier merge.
                if (br.IsSuccess && GetCompte.Value != null)
                {
                    if (ligne.Quantite1.HasValue)
                    {
                        // The value returned by DeterminerQuantiteMvt is summed, not the raw
                        // Quantite1. That value is derived from the account, the line's debit and
                        // credit, and the two intervals.
                        var resultDeterminerQuantiteMvt = EcritureRules.DeterminerQuantiteMvt(ligne.Quantite1, GetCompte.Value, ligne.MontantDebit, ligne.MontantCredit, Intervalle112, Intervalle113);
                        br.Merge(resultDeterminerQuantiteMvt);

                        if (br.IsSuccess && resultDeterminerQuantiteMvt.Value.HasValue)
                            quantite1Total = quantite1Total.GetValueOrDefault() + resultDeterminerQuantiteMvt.Value;
                    }

                    if (ligne.Quantite2.HasValue)
                    {
                        // Quantite2 goes through the same rule, with the same account and amounts.
                        var resultDeterminerQuantiteMvt = EcritureRules.DeterminerQuantiteMvt(ligne.Quantite2, GetCompte.Value, ligne.MontantDebit, ligne.MontantCredit, Intervalle112, Intervalle113);
                        br.Merge(resultDeterminerQuantiteMvt);

                        if (br.IsSuccess && resultDeterminerQuantiteMvt.Value.HasValue)
                            quantite2Total = quantite2Total.GetValueOrDefault() + resultDeterminerQuantiteMvt.Value;
                    }
                }
            }

            // Nets the summed debit and credit into the single side given by the consulted
            // account's normal direction.
            DefinirMontantSelonSensNormalCompte(ligneConsultationMvtUIFusion, montantDebitTotal, montantCreditTotal, sensNormalCompteConsulte);

            // Overwrites both quantities, leaving them null when no merged line contributed.
            ligneConsultationMvtUIFusion.Quantite1 = quantite1Total;
            ligneConsultationMvtUIFusion.Quantite2 = quantite2Total;

            return br;
        }

        /// <summary>
        /// Writes debit minus credit into MontantDebit for a debit account, and credit minus debit
        /// into MontantCredit for a credit account. The other side is not touched. Example: debit
        /// 500 and credit 120 gives MontantDebit 380 on a debit account, or MontantCredit -380 on a
        /// credit account. Any other enum value throws.
        /// </summary>
        private static void DefinirMontantSelonSensNormalCompte(LigneConsultationMvtUI ligneConsultationMvtUIFusion, decimal? montantDebit, decimal? montantCredit, SensMontant sensNormal)
        {
            // Si la ligne est à un montant débiteur, alors on alimente le montant débiteur à partir de la différence débit - crédit
            switch (sensNormal)
            {
                case SensMontant.Debit:
                    ligneConsultationMvtUIFusion.MontantDebit = montantDebit.GetValueOrDefault() - montantCredit.GetValueOrDefault();
                    break;
                case SensMontant.Credit:
                    ligneConsultationMvtUIFusion.MontantCredit = montantCredit.GetValueOrDefault() - montantDebit.GetValueOrDefault();
                    break;
                default:
                    throw new InvalidEnumArgumentException(nameof(sensNormal), (int)sensNormal, typeof(SensMontant));
            }
        }
        #endregion

        #region Mouvement libre

        /// <summary>
        /// Marks an existing line as a free movement, then builds its entry for the given dossier,
        /// exercise and period.
        /// </summary>
        public static EcritureConsultationMvtUI InitialiserMvtLibreStockApproCharge(LigneConsultationMvtUI ligneConsultationMvtUI, Guid dossierId, Guid exerciceId, Guid periodeId)
        {
            InitialiserMvtLibreStockAppro(ligneConsultationMvtUI);
            return CreerEcritureConsultationMvtUI(ligneConsultationMvtUI, dossierId, exerciceId, periodeId);
        }

        /// <summary>
        /// Marks the line as a free movement and turns it into a new line. It gets a fresh Id, the
        /// given account's Id and CompteInfosBase.Compte value, and the given date.
        /// </summary>
        public static LigneConsultationMvtUI InitialiseMvtLibreStockApproCree(LigneConsultationMvtUI ligneConsultationMvtUI, Compte compte, DateTime date)
        {
            InitialiserMvtLibreStockAppro(ligneConsultationMvtUI);

            ligneConsultationMvtUI.Id = Guid.NewGuid();
            ligneConsultationMvtUI.CompteId = compte.Id;
             ligneConsultationMvtUI.Compte = compte.CompteInfosBase.Compte;
            ligneConsultationMvtUI.Date = date;

            return ligneConsultationMvtUI;
        }

        /// <summary>
        /// Setting Etat.Saisie here is what lets the guarded free-movement methods accept the line.
        /// </summary>
        private static void InitialiserMvtLibreStockAppro(LigneConsultationMvtUI ligneConsultationMvtUI)
        {
            ligneConsultationMvtUI.Etat = Etat.Saisie;
            ligneConsultationMvtUI.ClasseEcriture = ClasseEcriture.MouvementLibreStock;
            ligneConsultationMvtUI.EstCompteLie = false;
        }

        /// <summary>
        /// Packs the data needed to enter a free movement. The filter's DateDebut and DateFin must
        /// both have values, because .Value is read.
        /// </summary>
        public static ParametreSaisieMouvementLibreUI InitialiserParametreSaisieMouvementLibre(LigneConsultationMvtUI ligneConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, FiltreConsultationMvt filtreConsultationMvt, string formatPU, Compte compte)
        {
            if (ligneConsultationMvtUI.Etat != Etat.Saisie)
                throw new ArgumentException("La ligneConsultationMvtUI doit être un Mouvement Libre (Etat = Saisie)", nameof(ligneConsultationMvtUI));

            ParametreSaisieMouvementLibreUI parametreSaisieMouvementLibreUI = new ParametreSaisieMouvementLibreUI
            {
                Key = Guid.NewGuid(),
                Compte = compte,
                DateDebutPeriode = filtreConsultationMvt.DateDebut.Value,
                DateFinPeriode = filtreConsultationMvt.DateFin.Value,
                LigneParamStocksApproGL = ligneParamStocksApproGL,
                LigneConsultationMvtUI = ligneConsultationMvtUI,
                FormatPU = formatPU
            };

            return parametreSaisieMouvementLibreUI;
        }

        /// <summary>
        /// Returns the quantity field chosen by the shared routing, or null when the routing picks
        /// neither field.
        /// </summary>
        public static decimal? ObtenirQuantiteSaisieMouvementLibre(LigneConsultationMvtUI ligneConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, Compte compte)
        {
            if (ligneConsultationMvtUI.Etat != Etat.Saisie)
                throw new ArgumentException("La ligneConsultationMvtUI doit être un Mouvement Libre (Etat = Saisie)", nameof(ligneConsultationMvtUI));

            decimal? quantiteSaisie = null;
            // The same routing is used by AffecterMvtLibreQuantiteSaisie, so a value read here is
            // the one that method writes.
            TypeAutreDonneeCpt? typeAutreDonneeComptable = InternalObtenirQuantiteSaisieMouvementLibre(ligneParamStocksApproGL, compte);

            if (typeAutreDonneeComptable.HasValue)
            {
                if (typeAutreDonneeComptable.Value == TypeAutreDonneeCpt.Quantite1)
                    quantiteSaisie = ligneConsultationMvtUI.Quantite1;
                else if (typeAutreDonneeComptable.Value == TypeAutreDonneeCpt.Quantite2)
                    quantiteSaisie = ligneConsultationMvtUI.Quantite2;
            }

            return quantiteSaisie;
        }


        /// <summary>
        /// Stores the entered quantity in the field chosen by the routing. When the routing gives
        /// null, the line is left unchanged.
        /// </summary>
        public static void AffecterMvtLibreQuantiteSaisie(LigneConsultationMvtUI ligneConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, Compte compte, decimal? quantiteSaisie)
        {
            if (ligneConsultationMvtUI.Etat != Etat.Saisie)
                throw new ArgumentException("La ligneConsultationMvtUI doit être un Mouvement Libre (Etat = Saisie)", nameof(ligneConsultationMvtUI));

            TypeAutreDonneeCpt? typeAutreDonneeComptable = InternalObtenirQuantiteSaisieMouvementLibre(ligneParamStocksApproGL, compte);

            if (typeAutreDonneeComptable.HasValue)
            {
                if (typeAutreDonneeComptable.Value == TypeAutreDonneeCpt.Quantite1)
                    ligneConsultationMvtUI.Quantite1 = quantiteSaisie;

                else if (typeAutreDonneeComptable.Value == TypeAutreDonneeCpt.Quantite2)
                    ligneConsultationMvtUI.Quantite2 = quantiteSaisie;
            }
        }

        /// <summary>
        /// With ParQuantite breakdown, picks the first of Quantite1 or Quantite2 that the account
        /// marks as entered (EstSaisie), and returns null if neither is. Otherwise, picks Quantite2
        /// when TypeQteVentilStocks says so, and Quantite1 in every other case.
        /// </summary>
        private static TypeAutreDonneeCpt? InternalObtenirQuantiteSaisieMouvementLibre(LigneParamStocksApproGL ligneParamStocksApproGL, Compte compte)
        {
            if (ligneParamStocksApproGL.TypeVentilationStocks == TypeVentilationStocks.ParQuantite)
            {
                CompteDonneeExtraCompta qte = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite1);
                if (qte != null && qte.EstSaisie)
                    return TypeAutreDonneeCpt.Quantite1;

                CompteDonneeExtraCompta qte2 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite2);
                if (qte2 != null && qte2.EstSaisie)
                    return TypeAutreDonneeCpt.Quantite2;
            }
            else if (ligneParamStocksApproGL.TypeQteVentilStocks == TypeQteVentilStocks.Quantite2)
            {
                return TypeAutreDonneeCpt.Quantite2;
            }
            else
            {
                return TypeAutreDonneeCpt.Quantite1;
            }

            return null;
        }

        /// <summary>
        /// Both checks run independently, so a date error and a missing-debit error can be reported
        /// together. Only the debit amount is required.
        /// </summary>
        public static BusinessResult EstMvtLibreValide(LigneConsultationMvtUI ligneConsultationMvtUI, DateTime dateDebutPeriode, DateTime dateFinPeriode)
        {
            if (ligneConsultationMvtUI.Etat != Etat.Saisie)
                throw new ArgumentException("La ligneConsultationMvtUI doit être un Mouvement Libre (Etat = Saisie)", nameof(ligneConsultationMvtUI));

            BusinessResult br = new BusinessResult();

            // The error is tied to the Date property, so the screen can point at that field.
            if (!ligneConsultationMvtUI.Date.IsBetween(dateDebutPeriode, dateFinPeriode))
                br.AddError(() => ligneConsultationMvtUI.Date, COBusinessErrorKinds.DonneeIncorrecte, ObtenirResourceAnalytique("MsgControleMvtLibreDateHorsPeriode"));

            if (!ligneConsultationMvtUI.MontantDebit.HasValue)
                br.AddError(() => ligneConsultationMvtUI.MontantDebit, COBusinessErrorKinds.DonneeObligatoire, ObtenirResourceAnalytique("MsgControleMvtLibreMontantVide"));

            return br;
        }

        /// <summary>
        /// Puts 100 percent in the first visible bucket, checked in order: in store, then in
        /// progress, then consumed. The other percentages are left as they are.
        /// </summary>
        private static void DefinirVentilationMvtLibre(InfosMvtStockApproUI infosMvtStockApproUI, LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            int maxPourcentage = 100;

            if(EstEnMagasinVisible(ligneParamStocksApproGL, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique.StockAppro))
            {
                infosMvtStockApproUI.PourcentageEnMagasin = maxPourcentage;
            }
            else if(EstEnCoursVisible(ligneParamStocksApproGL, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique.StockAppro))
            {
                infosMvtStockApproUI.PourcentageEnCours = maxPourcentage;
            }
            else
            {
                infosMvtStockApproUI.PourcentageConsomme = maxPourcentage;
            }
        }
        #endregion
    }
}
