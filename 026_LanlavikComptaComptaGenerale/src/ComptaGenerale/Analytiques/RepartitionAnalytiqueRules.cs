using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using CO.Res.Unlocalized.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Traitement spécifique à la répartition analytique
    /// </summary>
    public static class RepartitionAnalytiqueRules
    {
        /// <summary>
        /// Calcul des valeurs restantes à répartir
        /// </summary>
        public static void CalculerValeursRestantes(out decimal? montant, int nbDecimalesMontant,
                                                    out decimal? quantite1, out decimal? quantite2, int nbDecimalesQuantite,
                                                    out decimal? pourcentage, int nbDecimalesPourcentage,
                                                    IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                    TotalAffectationAnalytique totalARepartir)
        {
            // The percentage is compared with a whole 100, not with totalARepartir.Pourcentage,
            // even though the remaining values below are taken from the total's own percentage.
            const int CEM_POURCENT = 100;
            // Out parameters are set to null first, so an over-allocation or a thrown argument
            // check never leaves them unassigned.
            montant = null;
            quantite1 = null;
            quantite2 = null;
            pourcentage = null;

            if (listeLigneAffectationAnalytique == null)
            {
                throw new ArgumentNullException(nameof(listeLigneAffectationAnalytique));
            }

            //Répartition des valeurs
            CalculerValeursReparties(out decimal? montantLignesSaisies, nbDecimalesMontant,
                                     out decimal? quantite1LignesSaisies, out decimal? quantite2LignesSaisies,
                                     nbDecimalesQuantite, out decimal? pourcentageCalcule, nbDecimalesPourcentage,
                                     listeLigneAffectationAnalytique, totalARepartir);

            // Remaining values are only produced when the lines sum to at most 100 %. Above that,
            // all four outputs stay null, and callers read a null pourcentage as "over-allocated".
            if (pourcentageCalcule <= CEM_POURCENT)
            {
                //Les valeurs restantes
                pourcentage = (totalARepartir.Pourcentage - pourcentageCalcule).ArrondirPourcentage(nbDecimalesPourcentage);
                // Scale the remaining percentage back onto the total: with total 100 % of 250.00
                // and 40 % already split, 60 * 250 / 100 gives 150.00. A zero Pourcentage on the
                // total throws DivideByZeroException here.
                montant = ((totalARepartir.Pourcentage - pourcentageCalcule) * totalARepartir.Montant / totalARepartir.Pourcentage).ArrondirMontant(nbDecimalesMontant);
                quantite1 = ((totalARepartir.Pourcentage - pourcentageCalcule) * totalARepartir.Quantite1 / totalARepartir.Pourcentage).ArrondirQuantite(nbDecimalesQuantite);
                quantite2 = ((totalARepartir.Pourcentage - pourcentageCalcule) * totalARepartir.Quantite2 / totalARepartir.Pourcentage).ArrondirQuantite(nbDecimalesQuantite);
            }
        }

        /// <summary>
        /// Calcul du restant à répartir
        /// </summary>
        /// <param name="totalRestantARepartir">montant du reste à répartir</param>
        /// <param name="listeLigneAffectationAnalytique">liste des répartitions déjà saisies</param>
        /// <param name="totalARepartir">montant global du mouvement</param>
        /// <param name="nbDecimalesMontant">nb de déciamles du montant du mvt</param>
        /// <param name="nbDecimalesQuantite">nb de décimales de la quantité du mvt</param>
        /// <param name="nbDecimalesPourcentage">nb de décimales du %age de répartition</param>
        public static void CalculerValeurRestantARepartir(TotalAffectationAnalytique totalRestantARepartir,
                                                          IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                          TotalAffectationAnalytique totalARepartir,
                                                          int nbDecimalesMontant, int nbDecimalesQuantite,
                                                          int nbDecimalesPourcentage)
        {
            //Calcul des valeurs restantes
            CalculerValeursRestantes(out decimal? montant, nbDecimalesMontant,
                                     out decimal? quantite1, out decimal? quantite2, nbDecimalesQuantite,
                                     out decimal? pourcentage, nbDecimalesPourcentage,
                                     listeLigneAffectationAnalytique, totalARepartir);

            // A null remaining percentage means the lines add up to more than 100 %. In that case
            // the totals of what was already split are shown instead of a negative remainder.
            if (!pourcentage.HasValue)
            {
                //Un ou plusieurs mouvements ont une valeur plus importante 
                //que la valeur du mouvement
                CalculerValeursReparties(out montant, nbDecimalesMontant,
                                         out quantite1, out quantite2, nbDecimalesQuantite,
                                         out pourcentage, nbDecimalesPourcentage,
                                         listeLigneAffectationAnalytique, totalARepartir);
            }

            // The results are rounded once more whichever path filled them, so both paths return
            // values with the same precision.
            totalRestantARepartir.Montant = montant.ArrondirMontant(nbDecimalesMontant);
            totalRestantARepartir.Quantite1 = quantite1.ArrondirQuantite(nbDecimalesQuantite);
            totalRestantARepartir.Quantite2 = quantite2.ArrondirQuantite(nbDecimalesQuantite);
            totalRestantARepartir.Pourcentage = pourcentage.ArrondirPourcentage(nbDecimalesPourcentage);
        }

        /// <summary>
        /// Calcul des valeurs déjà réparties
        /// </summary>
        public static void CalculerValeursReparties(out decimal? montant, int nbDecimalesMontant,
                                                    out decimal? quantite1, out decimal? quantite2, int nbDecimalesQuantite,
                                                    out decimal? pourcentage, int nbDecimalesPourcentage,
                                                    IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                    TotalAffectationAnalytique totalARepartir)
        {
            if (listeLigneAffectationAnalytique == null)
            {
                throw new ArgumentNullException(nameof(listeLigneAffectationAnalytique));
            }

            //Calcul du % total
            decimal? pourcentageCalcule = listeLigneAffectationAnalytique.Where(x => x.Pourcentage != null)
                                                                         .ToList()
                                                                         .Sum(x => x.Pourcentage)
                                                                         .Value.ArrondirPourcentage(nbDecimalesPourcentage);
            // Lines with no percentage are skipped, so an empty list or an all-null list gives 0
            // %.
            pourcentage = pourcentageCalcule;
            // The amount is prorated by the summed line percentages: with 25 % + 35 % = 60 % of a
            // 100 % total of 500, this gives 300. A null total amount gives null; a zero total
            // percentage throws.
            montant = ((pourcentageCalcule * totalARepartir.Montant) / totalARepartir.Pourcentage).ArrondirMontant(nbDecimalesMontant);
            // Quantities are rounded with ArrondirMontant using the quantity decimal count. Only
            // the number of decimals passed in sets the precision.
            quantite1 = ((pourcentageCalcule * totalARepartir.Quantite1) / totalARepartir.Pourcentage).ArrondirMontant(nbDecimalesQuantite);
            quantite2 = ((pourcentageCalcule * totalARepartir.Quantite2) / totalARepartir.Pourcentage).ArrondirMontant(nbDecimalesQuantite);
        }

        /// <summary>
        /// Calcul du montant à répartir sur l'axe en fonction du pourcentage
        /// </summary>
        public static decimal? CalculerMontantRepartitionAnalytique(decimal? pourcentageLigne, decimal? montantTotal, int nbDecimalesMontant)
        {
            if (montantTotal.HasValue && pourcentageLigne.HasValue)
            {
                // Percentage to amount: 1 234.56 at 12.5 % gives 154.32 with two decimals. Either
                // input being null gives null instead of a zero amount.
                return (montantTotal.Value * pourcentageLigne.Value / 100).ArrondirMontant(nbDecimalesMontant);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Calcul du pourcentage à répartir sur l'axe en fonction de la valeur
        /// </summary>
        public static decimal? CalculerPourcentageRepartitionAnalytique(decimal? valeurLigne, decimal? valeurTotale, int nbDecimalesPourcentage)
        {
            // A zero total is excluded so the division cannot throw; the caller gets null instead
            // of a percentage.
            if (valeurLigne.HasValue && valeurTotale.HasValue && valeurTotale.Value != 0)
            {
                // Value to percentage: 30 out of 120 gives 25. The order divide, then multiply by
                // 100 keeps the rounding of the decimal quotient before scaling.
                return (valeurLigne.Value / valeurTotale.Value * 100).ArrondirPourcentage(nbDecimalesPourcentage);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Calcul de la quantité à répartir sur l'axe en fonction du pourcentage
        /// </summary>
        public static decimal? CalculerQuantiteRepartitionAnalytique(decimal? pourcentageLigne, decimal? quantiteTotale, int nbDecimalesQuantite)
        {
            if (pourcentageLigne.HasValue && quantiteTotale.HasValue)
            {
                // Same rule as the amount: 8 units at 37.5 % gives 3. No percentage or no quantity
                // gives null.
                return (quantiteTotale.Value * pourcentageLigne.Value / 100).ArrondirQuantite(nbDecimalesQuantite);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Calcul les valeurs du total à répartir en prenant en compte un pourcentage de ventilation
        /// </summary>
        /// <param name="montantDebit">montant au débit</param>
        /// <param name="montantCredit">montant au crédit</param>
        /// <param name="quantite1">quantité 1</param>
        /// <param name="quantite2">quantité 2</param>
        /// <param name="nbDecimalesMontant">nb de décimales du montant</param>
        /// <param name="nbDecimalesQuantite">nb de décimales de la quantité</param>
        /// <param name="pourcVentilation">pourcentage de ventilation (numérateur)</param>
        /// <returns>Montant total à répartir</returns>
        public static TotalAffectationAnalytique CalculerTotalARepartirMouvement(decimal? montantDebit, decimal? montantCredit, decimal? quantite1, decimal? quantite2,
                                                                                 decimal? pourcVentilation, int nbDecimalesMontant, int nbDecimalesQuantite)
        {
            return CalculerTotalARepartirMouvementInternal(montantDebit, montantCredit, quantite1, quantite2, pourcVentilation, nbDecimalesMontant, nbDecimalesQuantite);
        }

        /// <summary>
        /// Calcul les valeurs du total à répartir
        /// </summary>
        /// <param name="montantDebit">montant au débit</param>
        /// <param name="montantCredit">montant au crédit</param>
        /// <param name="quantite1">quantité 1</param>
        /// <param name="quantite2">quantité 2</param>
        /// <param name="nbDecimalesMontant">nb de décimales du montant</param>
        /// <param name="nbDecimalesQuantite">nb de décimales de la quantité</param>
        /// <returns>Montant total à répartir</returns>
        public static TotalAffectationAnalytique CalculerTotalARepartirMouvement(decimal? montantDebit, decimal? montantCredit, decimal? quantite1, decimal? quantite2, int nbDecimalesMontant, int nbDecimalesQuantite)
        {
            return CalculerTotalARepartirMouvementInternal(montantDebit, montantCredit, quantite1, quantite2, null, nbDecimalesMontant, nbDecimalesQuantite);
        }

        /// <summary>
        /// Overloads share this body; a null pourcVentilation means the whole movement is split,
        /// with no breakdown percentage.
        /// </summary>
        private static TotalAffectationAnalytique CalculerTotalARepartirMouvementInternal(decimal? montantDebit, decimal? montantCredit, decimal? quantite1, decimal? quantite2, decimal? pourcVentilation, int nbDecimalesMontant, int nbDecimalesQuantite)
        {
            TotalAffectationAnalytique totalARepartir = new TotalAffectationAnalytique();
            // Montant
            if (montantDebit != null || montantCredit != null)
            {
                // Only the size of the net movement is split: debit 100 and credit 40 give 60, and
                // debit 0 with credit 60 also gives 60. A single null side counts as zero.
                totalARepartir.Montant = System.Math.Abs(montantDebit.GetValueOrDefault() - montantCredit.GetValueOrDefault());
                if (pourcVentilation.HasValue)
                {
                    // Applies the breakdown percentage: 60 at 25 % gives 15. Rounding is done only
                    // once at the end, so it is not applied twice.
                    totalARepartir.Montant = totalARepartir.Montant * (pourcVentilation.GetValueOrDefault() / 100);
                }
            }
            // Quantité 1
            if (quantite1 != null)
            {
                // Quantities are made positive the same way as the amount, so sign never reaches
                // the split.
                totalARepartir.Quantite1 = System.Math.Abs((decimal)quantite1);
                if (pourcVentilation.HasValue)
                {
                    totalARepartir.Quantite1 = totalARepartir.Quantite1 * (pourcVentilation.GetValueOrDefault() / 100);
                }
            }
            // Quantité 2
            if (quantite2 != null)
            {
                totalARepartir.Quantite2 = System.Math.Abs((decimal)quantite2);
                if (pourcVentilation.HasValue)
                {
                    totalARepartir.Quantite2 = totalARepartir.Quantite2 * (pourcVentilation.GetValueOrDefault() / 100);
                }
            }
            // On arrondi les valeurs
            totalARepartir.Montant = totalARepartir.Montant.ArrondirMontant(nbDecimalesMontant);
            totalARepartir.Quantite1 = totalARepartir.Quantite1.ArrondirQuantite(nbDecimalesQuantite);
            totalARepartir.Quantite2 = totalARepartir.Quantite2.ArrondirQuantite(nbDecimalesQuantite);

            return totalARepartir;
        }

        /// <summary>
        /// Définir une quantité MASQUE pour le "profil proratas" à faire l'application en cascade
        /// </summary>
        public static Guid? DefinirQuantitePourProrata(IEnumerable<Quantite> listQtes, ICodeActivite codeActivite)
        {

            // A null codeActivite throws here; an empty code means there is no prorata quantity.
            if (StringHelper.IsNullOrEmpty(codeActivite.Code))
            {
                return null;
            }
            // Only a masked code gets a prorata quantity: the first cumulable quantity in list
            // order, or null when there is none.
            if (CodeActiviteRules.EstCodeMasque(codeActivite))
            {
                Quantite qtePourApplicationProrata = listQtes.FirstOrDefault(qte => qte.EstCumulable);

                if (qtePourApplicationProrata != null)
                {
                    return qtePourApplicationProrata.Id;
                }
            }
            return null;
        }

        public static bool ExisteProrata(IEnumerable<LigneAffectationAnalytique> listeAffectation)
        {
            bool existeProrata = false;

            // A line counts as prorata when its quantity id is neither null nor empty.
            int nbLignesProratas = listeAffectation.Where(ligne => !ligne.QteAnalytiqueId.IsNullOrEmpty()).ToList().Count();

            if (nbLignesProratas > 0)
            {
                existeProrata = true;
            }

            return existeProrata;
        }

        public static MtQtAnalytique MettreAJourValeursSelonProrata(Guid? ancienProrata, MtQtAnalytique mtQtAnalytique)
        {
            // With no previous prorata, values computed from the old prorata no longer apply, so
            // amount and quantities are cleared. The same object is changed and returned.
            if (ancienProrata.IsNullOrEmpty())
            {
                mtQtAnalytique.Montant = null;
                mtQtAnalytique.Quantite1 = null;
                mtQtAnalytique.Quantite2 = null;
            }
            return mtQtAnalytique;
        }

        /// <summary>
        /// Contrôle si pour une ligne d'affectaion avec un code MASQUE, le prorata n'est pas renseigné.
        /// Si c'est le cas un message d'erreur indique qu'il faut corriger la ligne d'affectation.
        /// </summary>
        /// <param name="ligne">Ligne d'affectation analytique</param>
        /// <returns>Message d'erreur</returns>
        public static BusinessResult ControlerMasqueEtProrata(ILigneAffectationAnalytique ligne)
        {
            BusinessResult resultat = new BusinessResult();

            // A masked activity code must carry a prorata quantity; the error is attached to
            // QteAnalytiqueId so it shows on that field.
            if (CodeActiviteRules.EstCodeMasque(ligne.RadicalCodeActivite) && ligne.QteAnalytiqueId.IsNullOrEmpty())
            {
                resultat.AddError(() => ligne.QteAnalytiqueId,
                                  BusinessErrorKindsCompta.Analytique.Repartition.NecessiteProrata,
                                  BusinessErrorResCompta.Analytique.Repartition.NecessiteProrata);
            }

            return resultat;

        }

        /// <summary>
        /// Verifie si les lignes saisies ayant un prorata portent toutes le même prorata
        /// La fonction retourne vrai si c'est le cas
        /// </summary>
        public static bool VerifierSimilariteDesProratas(IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueUI)
        {
            bool resultat = true;
            // Lines without a prorata are ignored. Zero or one distinct prorata counts as similar.
            int nbProratasSaisisUnicite = listeLigneAffectationAnalytiqueUI.Where(ligne => !ligne.QteAnalytiqueId.IsNullOrEmpty()).ToList().Select(x => x.QteAnalytiqueId).Distinct().Count();

            if (nbProratasSaisisUnicite > 1)
            {
                resultat = false;
            }
            return resultat;
        }

        public static BusinessResult VerifierProratasLignesSansRepartition(IEnumerable<ILigneAffectationAnalytique> listeLigneSansRepartition)
        {
            var resultat = new BusinessResult();

            // Unlike the check above, null or empty prorata ids are not filtered out here, so a
            // mix of one prorata and no prorata already counts as two.
            var nbProratas = listeLigneSansRepartition.Select(x => x.QteAnalytiqueId).Distinct().Count();
            if (nbProratas > 1)
            {
                resultat.AddError(BusinessErrorKindsCompta.Analytique.Repartition.ProratasDifferentsEtPourcentagesManquants,
                                  BusinessErrorResCompta.Analytique.Repartition.ProratasDifferentsEtPourcentagesManquants,
                                  listeLigneSansRepartition);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier si une ligne est au prorata
        /// </summary>
        /// <param name="ligneAffectation">Ligne d'affectation analytique</param>
        /// <returns>ligne au prorata</returns>
        public static bool EstLigneAuProrata(ILigneAffectationAnalytique ligneAffectation)
        {
            bool ligneEstAuProrata = false;

            if (ligneAffectation != null)
            {
                // Both null and an empty Guid mean the line is not prorata.
                if (ligneAffectation.QteAnalytiqueId != null)
                {
                    if (!((Guid)ligneAffectation.QteAnalytiqueId).IsNullOrEmpty())
                    {
                        ligneEstAuProrata = true;
                    }
                }
            }
            return ligneEstAuProrata;
        }

        public static BusinessResult ExisteActiviteAffectablePourMasque(string codeActivite, IEnumerable<IActivite> listeActivite)
        {
            var resultat = new BusinessResult();

            // The code is split before resolving the mask. Any error from resolving it is merged
            // first, and the "no assignable activity" error is added only on success.
            var codeActiviteToCheck = CodeActiviteRules.DecouperCodeActivite(codeActivite);
            var resultatDonnerListeActivites = MasqueActiviteRules.DonnerListeActivites(codeActiviteToCheck, listeActivite);

            resultat.Merge(resultatDonnerListeActivites);
            if (resultat.IsSuccess
                && resultatDonnerListeActivites.Value.ToList().Where(x => x.EstAffectable).ToList().Count == 0)
            {
                resultat.AddError(BusinessErrorKindsCompta.Analytique.Repartition.CorrespondanceActiviteEtMasque,
                                  BusinessErrorResCompta.Analytique.Repartition.CorrespondanceActiviteEtMasqueDebut);
            }

            return resultat;
        }

        /// <summary>
        /// Recherche d'une activité dans la liste des affectations 
        /// </summary>
        public static ILigneAffectationAnalytique RechercherActiviteDansListeAffectation(ICodeActivite codeActivite,
                                                                                         IEnumerable<ILigneAffectationAnalytique> listeAffectationsAnalytiques)
        {
            if (codeActivite == null)
            {
                throw new ArgumentNullException(nameof(codeActivite));
            }
            if (listeAffectationsAnalytiques == null)
            {
                throw new ArgumentNullException(nameof(listeAffectationsAnalytiques));
            }

            // Codes are compared in assembled form, ignoring case with the current culture. The
            // first matching line wins.
            var codeAComparer = CodeActiviteRules.AssemblerCodeActivite(codeActivite);
            if (!string.IsNullOrEmpty(codeAComparer))
            {
                return listeAffectationsAnalytiques.FirstOrDefault(a => string.Compare(CodeActiviteRules.AssemblerCodeActivite(a.RadicalCodeActivite),
                                                                                       codeAComparer,
                                                                                       StringComparison.CurrentCultureIgnoreCase) == 0);
            }

            // Code vide non trouvé par convention
            return null;
        }

        /// <summary>
        /// Donner le code d'activité s'il existe une affectation directe
        /// </summary>
        /// <param name="listeAffectations">Liste des affectations</param>
        /// <returns>Code d'activité</returns>
        public static CodeActivite DonnerCodeActiviteAffectationDirecte(IEnumerable<ILigneAffectationAnalytique> listeAffectations)
        {
            CodeActivite codeActivite = null;

            // A direct assignment is a single line at exactly 100 % on a code that is not masked;
            // only then is its activity code returned.
            if (EstAffectationDirecte(listeAffectations))
            {
                var premiereLigne = listeAffectations.First();
                codeActivite = premiereLigne.RadicalCodeActivite;
            }


            return codeActivite;
        }

        /// <summary>
        /// Vérifier que l'activité est affectable
        /// </summary>
        /// <param name="activite">Activité à controler</param>
        /// <returns>Résultat du controle</returns>
        public static BusinessResult<bool> EstActiviteAffectable(Activite activite)
        {
            if (activite == null)
            {
                // A null activity is treated as a programming error and throws, not a business
                // error.
                throw new ArgumentNullException(nameof(activite), "EstActiviteAffectable : l'activité est null");
            }
            var retour = new BusinessResult<bool>();
            retour.Value = true;
            if (!activite.EstAffectable)
            {
                retour.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                CO.Res.Unlocalized.ComptaGenerale.Common.AnalytiqueErrorsCodes.ActiviteNonAffectable,
                                CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite));
                // Value mirrors the error so callers can test either one.
                retour.Value = false;
            }
            return retour;
        }

        /// <summary>
        /// Contrôler que la liste d'affectation collée au clavier correspond à 100%
        /// </summary>
        /// <param name="listeAffectation">Liste d'affectation</param>
        /// <param name="affectSupCentPourCent">Vrai si l'affectation >= 100% est autorisé</param>
        /// <returns>Booléen indiquant si le total des affectation est > ou < 100% avec affectation forcée à > ou =100%</returns>
        public static bool EstPourcentDifferentCentValide(IEnumerable<ILigneAffectationAnalytique> listeAffectation,
                                                          bool affectSupCentPourCent)
        {
            const int CEM_POURCENT = 100;
            bool isValid = true;
            // Summing a null percentage yields null, and null != 100 is true, so any line without
            // a percentage enters this branch.
            if (listeAffectation.Sum(ligne => ligne.Pourcentage) != CEM_POURCENT)
            {
                if (affectSupCentPourCent)
                {
                    // A total that differs from 100 % is refused only when over-allocation is
                    // allowed and some line has no percentage. When it is not allowed, this check
                    // always passes.
                    if (listeAffectation.Where(ligne => ligne.Pourcentage == null).ToList().Count > 0)
                    {
                        // LigneAffectationAnalytique.Pourcentage non valide
                        isValid = false;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Contrôler si la liste d'affectation collée au clavier correspond à un %age inférieur à 100%
        /// </summary>
        /// <param name="listAffectationAnalytique">Liste d'affectation</param>
        /// <returns>Booléen indiquant si le total des affectation est valide ou non</returns>
        public static bool EstRepartitionValideAvecPourcentInferieurCent(IEnumerable<ILigneAffectationAnalytique> listAffectationAnalytique)
        {
            bool isValid = true;

            // Null percentages are excluded from the sum, so below 100 % the missing lines have
            // nothing to absorb the remainder and the set is refused.
            if (listAffectationAnalytique.Where(ligne => ligne.Pourcentage != null).ToList().Sum(ligne => ligne.Pourcentage) < 100)
            {
                if (listAffectationAnalytique.Where(ligne => ligne.Pourcentage == null).ToList().Count > 0)
                {
                    // LigneAffectationAnalytique.Pourcentage non valide
                    isValid = false;
                }
            }
            return isValid;
        }

        public static bool EstPourcentEgalCent(IEnumerable<ILigneAffectationAnalytique> listeAffectation)
        {
            // Lines without a percentage are ignored; an empty list sums to 0.
            return listeAffectation.Where(ligne => ligne.Pourcentage != null).Sum(ligne => ligne.Pourcentage) == 100;
        }

        public static bool EstPourcentSuperieurCent(IEnumerable<ILigneAffectationAnalytique> listeAffectation)
        {
            return listeAffectation.Where(ligne => ligne.Pourcentage != null).Sum(ligne => ligne.Pourcentage) > 100;
        }

        /// <summary>
        /// Contrôler que le pourcentage saisi dans la répartition est valide
        /// </summary>
        public static BusinessResult EstPourcentageRepartitionAnalytiqueValide(decimal pourcentage)
        {
            var resultat = new BusinessResult();

            // Accepted range is (0, 100]: 0 is refused, 100 is accepted.
            if (pourcentage <= 0 || pourcentage > 100)
            {
                resultat.AddError(BusinessErrorKindsCompta.Analytique.Repartition.ControleBornesPourcentageRepartition,
                                  BusinessErrorResCompta.Analytique.Repartition.ControleBornesPourcentageRepartition,
                                  pourcentage);
            }

            return resultat;
        }

        /// <summary>
        /// Contrôler que le montant saisi dans la répartition est valide
        /// </summary>
        public static BusinessResult EstMontantRepartitionAnalytiqueValide(decimal montant)
        {
            var resultat = new BusinessResult();

            // Zero and negative amounts are refused.
            if (montant <= 0)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                  BusinessErrorResCompta.Analytique.Repartition.ControleBornesPourcentageRepartition);
            }

            return resultat;
        }

        /// <summary>
        /// Indique si la répartition est une affectation directe
        /// </summary>
        /// <param name="listeAffectations">Liste des affectations</param>
        /// <returns>Booléen indiquant si la répartition est une affectation directe ou non</returns>
        public static bool EstAffectationDirecte(IEnumerable<ILigneAffectationAnalytique> listeAffectations)
        {
            const int CEM_POURCENT = 100;
            // Count() and First() may enumerate a lazy sequence several times.
            if (listeAffectations != null
                && listeAffectations.Count() == 1
                && listeAffectations.First().Pourcentage == CEM_POURCENT
                && !CodeActiviteRules.EstCodeMasque(listeAffectations.First().RadicalCodeActivite))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Contrôler si au total la répartition totalise plus de 100%
        /// </summary>
        /// <param name="listeLigneAffectationAnalytique">Liste des lignes d'affectation analytique</param>
        /// <param name="EstAffectSupCentPourCent">Vrai si l'affectation > 100% est autorisée</param>
        public static BusinessResult VerifierSupCentPourCent(IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                        bool EstAffectSupCentPourCent)
        {
            if (listeLigneAffectationAnalytique == null)
            {
                throw new ArgumentNullException(nameof(listeLigneAffectationAnalytique));
            }
            var retour = new BusinessResult();
            // Vérification du total des pourcentages qui ne doit pas dépasser 100%
            if (!EstAffectSupCentPourCent)
            {
                // Over 100 % is only an error when the option to allow it is off. The whole list
                // is attached to the error.
                if (listeLigneAffectationAnalytique.Where(x => x.Pourcentage != null).ToList().Sum(x => x.Pourcentage) > 100)
                {
                    // LigneAffectationAnalytique.Pourcentage non valide
                    retour.AddError(BusinessErrorKindsCompta.Analytique.Repartition.AffectationSuperieureA100Pourcent,
                                    BusinessErrorResCompta.Analytique.Repartition.AffectationSuperieureA100Pourcent,
                                    listeLigneAffectationAnalytique);
                }
            }
            return retour;
        }

        /// <summary>
        /// Vérifie si une répartition peut être candidate suivant un filtre sur les activités
        /// </summary>
        /// <param name="listeAffectations">liste des affectations dont la première doit être une affectation directe</param>
        /// <param name="codeActiviteDebut">code d'activité de début</param>
        /// <param name="codeActiviteFin">code d'activité de fin</param>
        public static bool EstRepartitionCandidatFiltreActivite(IEnumerable<ILigneAffectationAnalytique> listeAffectations, IEnumerable<ILigneAffectationAnalytique> affectationsPC,
                                                                ICodeActivite codeActiviteDebut, ICodeActivite codeActiviteFin)
        {
            var estCandidate = false;

            // No bounds at all: every allocation passes the filter.
            if (CodeActiviteRules.IsNullOrEmpty(codeActiviteDebut) && CodeActiviteRules.IsNullOrEmpty(codeActiviteFin))
            {
                return true;
            }

            // With one bound only and no lines, the result depends on the affectationsPC lines.
            // The recursive call passes null for affectationsPC so it goes at most one level deep.
            if ((CodeActiviteRules.IsNullOrEmpty(codeActiviteDebut) || CodeActiviteRules.IsNullOrEmpty(codeActiviteFin))
                && (listeAffectations == null || listeAffectations.Count() == 0))
            {
                return (affectationsPC.IsNullOrEmpty()) || EstRepartitionCandidatFiltreActivite(affectationsPC, null, codeActiviteDebut, codeActiviteFin);
            }

            //Le filtre porte sur une affectation directe car il existe une affectation directe à la saisie du bordereau ou du "PC" (ici, cas sans ligne)
            if (CodeActiviteRules.EstCodeSaisieAffectation(codeActiviteDebut) || CodeActiviteRules.EstCodeSaisieAffectation(codeActiviteFin))
            {
                return !EstAffectationDirecte(listeAffectations);
            }

            // A direct assignment is filtered on its activity code, bounds included as IsBetween
            // sets them.
            var codeActiviteToCheck = DonnerCodeActiviteAffectationDirecte(listeAffectations);
            if (codeActiviteToCheck != null)
            {
                estCandidate = CodeActiviteRules.IsBetween(codeActiviteToCheck, codeActiviteDebut, codeActiviteFin);
            }
            //Pas d'affectation directe, mais des lignes -> le filtre porte sur le radical de la première ligne, elle même filtrée au préalable par la méthode appelante
            //Par convention (cas bordereau PC -> création de l'écriture + écriture d'origine sans lignes), la premiere ligne appartiendra toujours à l'origine car "PC" != "~"
            else if (listeAffectations.IsNullOrEmpty() && !affectationsPC.IsNullOrEmpty())
            {
                return EstRepartitionCandidatFiltreActivite(affectationsPC, null, codeActiviteDebut, codeActiviteFin);
            }

            return estCandidate;
        }

        /// <summary>
        /// Contrôler la liste des affectations sans répartition afin d'avoir des proratas cohérents et des pourcentages cohérents
        /// </summary>
        /// <param name="listeLigneAffectationAnalytique">Liste d'affectation à controler.</param>
        /// <param name="EstAffectSupCentPourCent">Permet de savoir si l'utilisateur peut forcer une rpartition > 100% </param>
        /// <returns>Résultat du controle</returns>
        public static BusinessResult<bool> ControlerLigneSansRepartition(IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                                         bool EstAffectSupCentPourCent)
        {
            var retour = new BusinessResult<bool>();
            retour.Value = true;
            if (listeLigneAffectationAnalytique != null)
            {
                // Summing a null percentage gives null, which fails >= 100. The missing-percentage
                // check below therefore only fires when every line has a percentage, and so Exists
                // finds nothing.
                if (EstAffectSupCentPourCent && listeLigneAffectationAnalytique.Sum(x => x.Pourcentage) >= 100)
                {
                    if (listeLigneAffectationAnalytique.ToList().Exists(x => x.Pourcentage == null))
                    {
                        retour.Value = false;
                    }
                }
            }

            return retour;
        }


        /// <summary>
        /// Controle qu'une affectation est dans la liste des affectations prévus sur le compte
        /// </summary>
        /// <param name="listeLigneAffectationAnalytique">Liste des lignes d'affectation analytique</param>
        /// <param name="axeId">Axe analytique à cibler</param>
        /// <param name="compte">Compte du mouvement</param>
        /// <param name="noMouvement">N° de mvt éventuel</param>
        /// <returns>Message d'erreur</returns>
        public static BusinessResult<bool> ControlerAffectationMvtSurCompte(IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                                            Guid axeId, Compte compte, int? noMouvement)
        {
            if (compte == null)
            {
                throw new ArgumentNullException(nameof(compte), "ControlerAffectationMvtSurCompte : le compte est null");
            }
            if (axeId.IsNullOrEmpty())
            {
                throw new ArgumentNullException(nameof(axeId), "ControlerAffectationMvtSurCompte : l'axe analytique cible n'est pas renseigné");
            }
            var retour = new BusinessResult<bool>();
            retour.Value = true;
            // Only an axis set as mandatory in the account's input parameters requires lines. An
            // account with no parameter for the axis accepts an empty allocation.
            if (compte.ListeParamSaisieAffectation != null && compte.ListeParamSaisieAffectation.Count > 0)
            {
                ParamSaisieAffectation paramAffect = compte.ListeParamSaisieAffectation.FirstOrDefault(p => p.AxeId.IsEqual(axeId));
                if (paramAffect != null && paramAffect.EstAffectObligEnSaisie)
                {
                    if (listeLigneAffectationAnalytique == null || listeLigneAffectationAnalytique.Count() == 0)
                    {
                        retour.Value = false;
                        // The movement number is put in the message only when it is positive.
                        if (noMouvement.HasValue && noMouvement.Value > 0)
                        {
                            retour.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.AffectationMvtObligatoireNoMvt", noMouvement);
                        }
                        else
                        {
                            retour.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.AffectationMvtObligatoire");
                        }

                    }
                }
            }
            return retour;
        }

        #region Répartition analytique générique

        /// <summary>
        /// Construction d'une répartition analytique
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <param name="exerciceId">Exercice</param>
        /// <param name="entiteId">Entité</param>
        /// <param name="listeAffectation">Liste des affectations</param>
        /// <param name="provenanceRepartition">Provenance</param>
        /// <returns>Répartition analytique générique</returns>
        public static RepartitionAnalytiqueGenerique ConstruireRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteId,
                                                                                     List<LigneAffectationAnalytique> listeAffectation,
                                                                                     ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            // The list is attached by reference, not copied.
            return new RepartitionAnalytiqueGenerique
            {
                DossierId = dossierId,
                ExerciceId = exerciceId,
                EntiteId = entiteId,
                ListeLigneAffectationAnalytique = listeAffectation,
                Provenance = provenanceRepartition
            };
        }

        #endregion
        #region Méthodes techniques

        /// <summary>
        /// Dupliquer la liste des lignes d'affectation analytique source dans la liste de destination
        /// </summary>
        /// <param name="listeLigneAffectationAnalytiqueSouce">Liste source</param>
        /// <param name="listeLigneAffectationAnalytiqueDestination">Liste destination</param>
        public static void DupliquerListeLigneAffectationAnalytique(List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueSouce,
                                                                    List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueDestination)
        {
            if (listeLigneAffectationAnalytiqueSouce == null)
            {
                throw new ArgumentNullException(nameof(listeLigneAffectationAnalytiqueSouce));
            }
            if (listeLigneAffectationAnalytiqueDestination == null)
            {
                throw new ArgumentNullException(nameof(listeLigneAffectationAnalytiqueDestination));
            }
            // The destination is cleared first, so passing the same list as source and destination
            // empties it.
            listeLigneAffectationAnalytiqueDestination.Clear();
            foreach (var ligneAffectationSource in listeLigneAffectationAnalytiqueSouce)
            {
                // Ids are passed as they are, so each copy keeps the source axis, activity and
                // prorata.
                listeLigneAffectationAnalytiqueDestination.Add(Dupliquer(ligneAffectationSource, ligneAffectationSource.AxeAnalytiqueId,
                                                               ligneAffectationSource.ActiviteId, ligneAffectationSource.QteAnalytiqueId));
            }
        }

        public static List<LigneAffectationAnalytique> DupliquerListeLigneAffectationAnalytique(List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueSouce)
        {
            var listeLigneAffectationAnalytiqueDestination = new List<LigneAffectationAnalytique>();

            DupliquerListeLigneAffectationAnalytique(listeLigneAffectationAnalytiqueSouce, listeLigneAffectationAnalytiqueDestination);

            return listeLigneAffectationAnalytiqueDestination;
        }

        public static LigneAffectationAnalytique Dupliquer(LigneAffectationAnalytique ligneSource, Guid axeCibleId, Guid? activiteCibleId,
                                                           Guid? quantiteCibleId)
        {
            var nouvelleLigneAffectationAnalytique = new LigneAffectationAnalytique();
            // Copy first, then overwrite the target ids, so the targets win over the copied
            // values.
            Copier(ligneSource, nouvelleLigneAffectationAnalytique);
            nouvelleLigneAffectationAnalytique.AxeAnalytiqueId = axeCibleId;
            nouvelleLigneAffectationAnalytique.ActiviteId = activiteCibleId;
            nouvelleLigneAffectationAnalytique.QteAnalytiqueId = quantiteCibleId;

            return nouvelleLigneAffectationAnalytique;
        }

        /// <summary>
        /// Copier l'affectation analytique source dans l'affectation analytique de destination
        /// </summary>
        /// <param name="ligneAffectationAnalytiqueSource">Ligne source</param>
        /// <param name="ligneAffectationAnalytiqueDestination">Ligne destination</param>
        public static void Copier(LigneAffectationAnalytique ligneAffectationAnalytiqueSource,
                                  LigneAffectationAnalytique ligneAffectationAnalytiqueDestination)
        {
            ligneAffectationAnalytiqueDestination.AxeAnalytiqueId = ligneAffectationAnalytiqueSource.AxeAnalytiqueId;
            ligneAffectationAnalytiqueDestination.ActiviteId = ligneAffectationAnalytiqueSource.ActiviteId;
            ligneAffectationAnalytiqueDestination.QteAnalytiqueId = ligneAffectationAnalytiqueSource.QteAnalytiqueId;
            ligneAffectationAnalytiqueDestination.EstRepartitionProrata = ligneAffectationAnalytiqueSource.EstRepartitionProrata;
            ligneAffectationAnalytiqueDestination.Ordre = ligneAffectationAnalytiqueSource.Ordre;
            ligneAffectationAnalytiqueDestination.Pourcentage = ligneAffectationAnalytiqueSource.Pourcentage;
            // The activity code is duplicated rather than shared, so editing the copy does not
            // change the source.
            ligneAffectationAnalytiqueDestination.RadicalCodeActivite = CodeActiviteRules.Dupliquer(ligneAffectationAnalytiqueSource.RadicalCodeActivite);

            // With no source data the destination keeps its own DonneeAffectation. Otherwise a new
            // object is created, so the two lines do not share amounts.
            if (ligneAffectationAnalytiqueSource.DonneeAffectation != null)
            {
                ligneAffectationAnalytiqueDestination.DonneeAffectation = new MtQtAnalytique
                {
                    Montant = ligneAffectationAnalytiqueSource.DonneeAffectation.Montant,
                    Quantite1 = ligneAffectationAnalytiqueSource.DonneeAffectation.Quantite1,
                    Quantite2 = ligneAffectationAnalytiqueSource.DonneeAffectation.Quantite2
                };
            }
        }

        public static void SupprimerValeursReparties(LigneAffectationAnalytique ligne)
        {
            // Ids, order and activity code are kept; only the split values are cleared.
            ligne.Pourcentage = null;
            if (ligne.DonneeAffectation != null)
            {
                ligne.DonneeAffectation.Montant = null;
                ligne.DonneeAffectation.Quantite1 = null;
                ligne.DonneeAffectation.Quantite2 = null;
            }
        }

        #endregion

        #region Services techniques

        /// <summary>
        /// Indique si la liste des affectations est renseignée
        /// </summary>
        /// <param name="listeLigneAffectationAnalytique">Liste à contrôler</param>
        /// <returns>Booléen indiquant si la liste est renseignée</returns>
        public static bool ExisteLigneAffectationAnalytique(List<LigneAffectationAnalytique> listeLigneAffectationAnalytique)
        {
            return listeLigneAffectationAnalytique != null && listeLigneAffectationAnalytique.Count > 0;
        }


        /// <summary>
        /// Contruire les affectations analytiques à partir d'une liste de LigneAffectationAnalytique
        /// </summary>
        public static IEnumerable<LigneAffectationAnaLigneStock> CreerAffectAnaLigneStock(IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique,
                                                                                          string classe, string categorie)
        {
            var retour = new List<LigneAffectationAnaLigneStock>();
            // Null or empty input gives an empty list, never null.
            if (listeLigneAffectationAnalytique != null && !listeLigneAffectationAnalytique.IsEmpty())
            {
                foreach (ILigneAffectationAnalytique ligneAffectationAnalytique in listeLigneAffectationAnalytique)
                {
                    LigneAffectationAnaLigneStock affectAnaLigneStock = CreerAffectAnaLigneStock(ligneAffectationAnalytique, classe, categorie);
                    retour.Add(affectAnaLigneStock);
                }
            }
            return retour;
        }

        /// <summary>
        /// Contruire une affectation analytique à partir d'une LigneAffectationAnalytique
        /// </summary>
        public static LigneAffectationAnaLigneStock CreerAffectAnaLigneStock(ILigneAffectationAnalytique ligneAffectationAnalytique,
                                                                             string classe, string categorie)
        {
            return new LigneAffectationAnaLigneStock
            {
                Categorie = categorie,
                Classe = classe,
                ActiviteId = ligneAffectationAnalytique.ActiviteId,
                AxeAnalytiqueId = ligneAffectationAnalytique.AxeAnalytiqueId,
                EstRepartitionProrata = ligneAffectationAnalytique.EstRepartitionProrata,
                Ordre = ligneAffectationAnalytique.Ordre,
                Pourcentage = ligneAffectationAnalytique.Pourcentage,
                QteAnalytiqueId = ligneAffectationAnalytique.QteAnalytiqueId,
                RadicalCodeActivite = CodeActiviteRules.Dupliquer(ligneAffectationAnalytique.RadicalCodeActivite)
            };
        }

        /// <summary>
        /// Définir les ordres d'une liste d'affectation à partir de l'ordre de la liste
        /// </summary>
        public static void DefinirOrdreListeAffectationAnalytique(IEnumerable<ILigneAffectationAnalytique> listeAffectation)
        {
            // Sorting creates a new list but the items are the same objects, so the new Ordre
            // values reach the caller's lines. The result is 0-based with no gaps; ties keep their
            // original order because OrderBy is stable.
            listeAffectation = listeAffectation.OrderBy(x => x.Ordre).ToList();
            int i = 0;
            foreach (var ligne in listeAffectation)
            {
                ligne.Ordre = i;
                i++;
            }
        }

        #endregion
    }
}
