/*
 * Converts a line between the LigneCalculAnalytique and LigneCalculCEA shapes, and tests whether
 * an analytic line is unaffected. The two converters mirror each other: each builds a new object
 * and assigns the same sixteen properties one by one, so a round trip keeps those values. Neither
 * converter builds a new list for ListeActivite; it assigns the source's value as it is.
 */
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{

    public static class GenerationAnalytiqueRules
    {
       
        /// <summary>
        /// Détermine si une ligneCalcul CEA est affectée ou non
        /// </summary>
        /// <param name="ligneCalculAnalytique"></param>
        /// <returns></returns>
        public static bool EstLigneCalculAnalytiqueNonAffecte(LigneCalculAnalytique ligneCalculAnalytique)
        {
            // A line is unaffected exactly when its activity list has zero entries. Count is read
            // directly, so the list must already be set.
            return ligneCalculAnalytique.ListeActivite.Count == 0;
        }
        /// <summary>
        /// Any property of LigneCalculCEA not named in the initializer keeps the value the
        /// parameterless constructor gives it. A property added to both types must be added here
        /// and in the reverse converter, or a round trip drops it.
        /// </summary>
        public static LigneCalculCEA ConvertirLigneCalculAnalytiqueEnLigneCalculCEA(LigneCalculAnalytique ligneCalculAnalytique)
        {
            LigneCalculCEA res = new LigneCalculCEA()
            {
                ActiviteOrigine = ligneCalculAnalytique.ActiviteOrigine,
                ClasseEcriture = ligneCalculAnalytique.ClasseEcriture,
                CompteId = ligneCalculAnalytique.CompteId,
                EstAffectationIndirecte = ligneCalculAnalytique.EstAffectationIndirecte,
                EstStructure = ligneCalculAnalytique.EstStructure,
                ExerciceId = ligneCalculAnalytique.ExerciceId,
                Id = ligneCalculAnalytique.Id,
                ListeActivite = ligneCalculAnalytique.ListeActivite,
                MontantCredit = ligneCalculAnalytique.MontantCredit,
                MontantDebit = ligneCalculAnalytique.MontantDebit,
                NiveauCreation = ligneCalculAnalytique.NiveauCreation,
                NiveauRepartition = ligneCalculAnalytique.NiveauRepartition,
                Quantite1Credit = ligneCalculAnalytique.Quantite1Credit,
                Quantite1Debit = ligneCalculAnalytique.Quantite1Debit,
                Quantite2Credit = ligneCalculAnalytique.Quantite2Credit,
                Quantite2Debit = ligneCalculAnalytique.Quantite2Debit,

            };
            return res;
        }


        /// <summary>
        /// This is the reverse of the converter above, with the same sixteen assignments. Both must
        /// stay in step, so that converting a line one way and then back gives the same property
        /// values.
        /// </summary>
        public static LigneCalculAnalytique ConvertirLigneCalculCEAEnLigneCalculAnalytique(LigneCalculCEA ligneCalculCEA)
        {
            LigneCalculAnalytique ligneCalculAnalytique = new LigneCalculAnalytique()
            {
                ActiviteOrigine = ligneCalculCEA.ActiviteOrigine,
                ClasseEcriture = ligneCalculCEA.ClasseEcriture,
                CompteId = ligneCalculCEA.CompteId,
                EstAffectationIndirecte = ligneCalculCEA.EstAffectationIndirecte,
                EstStructure = ligneCalculCEA.EstStructure,
                ExerciceId = ligneCalculCEA.ExerciceId,
                Id = ligneCalculCEA.Id,
                ListeActivite = ligneCalculCEA.ListeActivite,
                MontantCredit = ligneCalculCEA.MontantCredit,
                MontantDebit = ligneCalculCEA.MontantDebit,
                NiveauCreation = ligneCalculCEA.NiveauCreation,
                NiveauRepartition = ligneCalculCEA.NiveauRepartition,
                Quantite1Credit = ligneCalculCEA.Quantite1Credit,
                Quantite1Debit = ligneCalculCEA.Quantite1Debit,
                Quantite2Credit = ligneCalculCEA.Quantite2Credit,
                Quantite2Debit = ligneCalculCEA.Quantite2Debit,
            };
            return ligneCalculAnalytique;
        }
    }
}
