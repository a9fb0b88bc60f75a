/*
 * Converts the raw balance calculation result into one ResultatCalculCptBalance per account row. A
 * LecteurCalculBalanceRules reads the rows one at a time, and the using block disposes it even if
 * a conversion throws. For each row, the debit and credit totals add the AN and non-AN amounts for
 * PeriodeCalculBalance.Total. The balance amount and its side come from comparing those totals.
 * Quantity totals are filled in only when calculerQte is true.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Classe contenant des méthodes publiques et statiques de calcul liées à la balance
    /// </summary>
    public static class BalanceRules
    {
        /// <summary>
        /// Convertir un flux ienumerable du plugin calcul balance en liste de resultatcalculCpt balance
        /// </summary> 
        /// <param name="calculerQte">Dis si on doit alimenter l'objet soldeQte dans resultatCalculCptBalance</param> 
        /// <param name="resultatCalculBalance">le résultat brut du plugin de calcul balance</param>
        /// <returns>une liste d'objet ResultatCalculCptBalance</returns>
        public static List<ResultatCalculCptBalance> ConvertirResultatCalculBalanceVersListResultatCalculCptBalance(bool calculerQte, ResultatCalculBalance resultatCalculBalance)
        {
            List<ResultatCalculCptBalance> listeResultatCalcul = new List<ResultatCalculCptBalance>();

            // The reader is disposed when the loop ends, so rows must all be read inside this
            // block.
            using (LecteurCalculBalanceRules lecteurCalculBalance = new LecteurCalculBalanceRules(resultatCalculBalance))
            {
                // Read-ahead loop: the first row is read here and each next row at the end of the
                // body; a null row ends the loop.
                TraducteurLigneCalculBalanceRules ligne = lecteurCalculBalance.LireLigneBalance();
                while (ligne != null)
                {
                    // Missing amounts count as zero through GetValueOrDefault, e.g. non-AN debit
                    // 100 and AN debit null give CumulDebit 100.
                    ResultatCalculCptBalance detail = new ResultatCalculCptBalance
                    {
                        CompteId = ligne.CompteId,
                        CumulDebit = ligne.MontantHorsANDebit(PeriodeCalculBalance.Total).GetValueOrDefault() + ligne.MontantANDebit(PeriodeCalculBalance.Total).GetValueOrDefault(),
                        CumulCredit = ligne.MontantHorsANCredit(PeriodeCalculBalance.Total).GetValueOrDefault() + ligne.MontantANCredit(PeriodeCalculBalance.Total).GetValueOrDefault()
                    };
                    // Both totals were just set from non-null sums, so .Value below cannot fail;
                    // e.g. debit 150 and credit 100 give SoldeMontant 50, Debiteur.
                    if (detail.CumulDebit > detail.CumulCredit)
                    {
                        detail.SoldeMontant = detail.CumulDebit.Value - detail.CumulCredit.Value;
                        detail.TypeSoldeMontant = TypeSoldeAttendu.Debiteur;
                    }
                    else if (detail.CumulCredit > detail.CumulDebit)
                    {
                        detail.SoldeMontant = detail.CumulCredit.Value - detail.CumulDebit.Value;
                        detail.TypeSoldeMontant = TypeSoldeAttendu.Crediteur;
                    }
                    else if (ligne.TypeSoldeAttenduId.HasValue)
                    {
                        detail.TypeSoldeMontant = ligne.TypeSoldeAttenduId.Value;
                    }
                    else
                    {
                        detail.TypeSoldeMontant = TypeSoldeAttendu.Debiteur;
                    }

                    // remplir l'objet si l'utilisateur souhaite les quantités
                    if (calculerQte)
                    {
                        // SoldeQte is created only in this branch, so callers that did not ask for
                        // quantities must not rely on it.
                        detail.SoldeQte = new ResultatCalculCptQteBalance();
                        // The quantity balances come straight from the row's P quantities, not
                        // from the cumuls computed below.
                        detail.SoldeQte.SoldeQte1 = ligne.Quantite1P.GetValueOrDefault();
                        detail.SoldeQte.SoldeQte2 = ligne.Quantite2P.GetValueOrDefault();
                        detail.SoldeQte.CumulQte1Debit = ligne.Quantite1HorsANDebit(PeriodeCalculBalance.Total).GetValueOrDefault() + ligne.Quantite1ANDebit(PeriodeCalculBalance.Total).GetValueOrDefault();
                        detail.SoldeQte.CumulQte1Credit = ligne.Quantite1HorsANCredit(PeriodeCalculBalance.Total).GetValueOrDefault() + ligne.Quantite1ANCredit(PeriodeCalculBalance.Total).GetValueOrDefault();
                        detail.SoldeQte.CumulQte2Debit = ligne.Quantite2HorsANDebit(PeriodeCalculBalance.Total).GetValueOrDefault() + ligne.Quantite2ANDebit(PeriodeCalculBalance.Total).GetValueOrDefault();
                        detail.SoldeQte.CumulQte2Credit = ligne.Quantite2HorsANCredit(PeriodeCalculBalance.Total).GetValueOrDefault() + ligne.Quantite2ANCredit(PeriodeCalculBalance.Total).GetValueOrDefault();
                    }

                    listeResultatCalcul.Add(detail);
                    // Advancing here is what ends the loop; without it the same row would be added
                    // forever.
                    ligne = lecteurCalculBalance.LireLigneBalance();
                }
            }
            // An input with no rows gives an empty list, not null.
            return listeResultatCalcul;
        }
    }
}
