/*
 * Builds an analytic balance by folding general-ledger analytic lines into one line per group of
 * matching attributes. CalculerBalanceAnalytique walks the input in order and asks
 * EstLigneCalculAnalytiqueCumulable whether an already kept line matches. If one does,
 * AdditionnerLigneCalculAnalytique adds the incoming amounts into it; if not, the incoming line
 * starts a new group. The kept lines are the caller's input objects themselves, so those objects
 * are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public static class CalculBalanceAnalytiqueRules
    {
        /// <summary>
        /// Calcule la balance analytique à partir des lignes du grand livre analytique
        /// </summary>
        public static List<LigneCalculAnalytique> CalculerBalanceAnalytique(List<LigneCalculAnalytique> listeLigneGrandLivreAnalytique)
        {
            // For example, with input lines A, B and C where A and C match and B differs, the
            // result is [A, B]. A then carries its own amounts plus C's, and C is left unchanged.
            List<LigneCalculAnalytique> balanceAnalytique = new List<LigneCalculAnalytique>();

            foreach (var ligneGrandLivreAnalytique in listeLigneGrandLivreAnalytique)
            {
                // SingleOrDefault throws if more than one kept line matches. A line is only added
                // to the balance when nothing matched it, which keeps at most one match as long as
                // the comparison behaves like equality. The search scans the whole balance for
                // each input line.
                LigneCalculAnalytique ligneBalanceAnalytique = balanceAnalytique.SingleOrDefault(l => EstLigneCalculAnalytiqueCumulable(l, ligneGrandLivreAnalytique));

                if (ligneBalanceAnalytique != null)
                {
                    AdditionnerLigneCalculAnalytique(ligneBalanceAnalytique, ligneGrandLivreAnalytique);
                }
                else
                {
                    // The first line of a group becomes the group total, so its movement id is
                    // cleared, since it no longer stands for a single movement. Lines merged into
                    // it later keep their own MouvementId.
                    ligneGrandLivreAnalytique.MouvementId = null;
                    balanceAnalytique.Add(ligneGrandLivreAnalytique);
                }
            }

            // A null input throws in the foreach, and an empty input gives an empty balance.
            return balanceAnalytique;
        }

        /// <summary>
        /// Vérifie si deux lignes de calcul analytique sont cumulable,càd les informations doivent correspondre pour effectuer les cumuls.
        /// </summary>
        private static bool EstLigneCalculAnalytiqueCumulable(LigneCalculAnalytique ligneCalculAnalytique1, LigneCalculAnalytique ligneCalculAnalytique2)
        {
            // Lines group only when every listed attribute matches. The account is compared
            // through IsEqual, and the activity list and originating activity through
            // CalculAnalytiqueRules. Amounts and quantities are not compared, because they are
            // what gets summed.
            return ligneCalculAnalytique1.EstStructure == ligneCalculAnalytique2.EstStructure &&
                   ligneCalculAnalytique1.NiveauRepartition == ligneCalculAnalytique2.NiveauRepartition &&
                   ligneCalculAnalytique1.NiveauCreation == ligneCalculAnalytique2.NiveauCreation &&
                   ligneCalculAnalytique1.ClasseEcriture == ligneCalculAnalytique2.ClasseEcriture &&
                   ligneCalculAnalytique1.CompteId.IsEqual(ligneCalculAnalytique2.CompteId) &&
                   ligneCalculAnalytique1.EstAffectationIndirecte == ligneCalculAnalytique2.EstAffectationIndirecte &&
                   ligneCalculAnalytique1.EstStructure == ligneCalculAnalytique2.EstStructure &&
                   CalculAnalytiqueRules.EstListeActiviteCalculAnalytiqueIdentique(ligneCalculAnalytique1.ListeActivite, ligneCalculAnalytique2.ListeActivite) && CalculAnalytiqueRules.EstActiviteCalculAnalytiqueIdentique(ligneCalculAnalytique1.ActiviteOrigine, ligneCalculAnalytique2.ActiviteOrigine);
        }

        /// <summary>
        /// Additionne les montants de deux lignes de calcul analytique
        /// </summary>
        private static void AdditionnerLigneCalculAnalytique(LigneCalculAnalytique ligneCalculAnalytiqueDestination, LigneCalculAnalytique ligneCalculAnalytique)
        {
            // A null source line leaves the destination untouched. Otherwise the six amount and
            // quantity fields are combined pairwise, debit into debit and credit into credit. Each
            // destination field is replaced by the result of Add, and no other field of the
            // destination changes.
            if (ligneCalculAnalytique != null)
            {
                if (ligneCalculAnalytiqueDestination == null)
                    ligneCalculAnalytiqueDestination = new LigneCalculAnalytique();

                ligneCalculAnalytiqueDestination.MontantDebit = ligneCalculAnalytiqueDestination.MontantDebit.Add(ligneCalculAnalytique.MontantDebit);
                ligneCalculAnalytiqueDestination.MontantCredit = ligneCalculAnalytiqueDestination.MontantCredit.Add(ligneCalculAnalytique.MontantCredit);
                ligneCalculAnalytiqueDestination.Quantite1Debit = ligneCalculAnalytiqueDestination.Quantite1Debit.Add(ligneCalculAnalytique.Quantite1Debit);
                ligneCalculAnalytiqueDestination.Quantite1Credit = ligneCalculAnalytiqueDestination.Quantite1Credit.Add(ligneCalculAnalytique.Quantite1Credit);
                ligneCalculAnalytiqueDestination.Quantite2Debit = ligneCalculAnalytiqueDestination.Quantite2Debit.Add(ligneCalculAnalytique.Quantite2Debit);
                ligneCalculAnalytiqueDestination.Quantite2Credit = ligneCalculAnalytiqueDestination.Quantite2Credit.Add(ligneCalculAnalytique.Quantite2Credit);
            }
        }
    }
}
