/*
 * Maps analytic allocation lines between the V1 types of the external namespace and the internal
 * types, in both directions. Each public method builds a new list and converts the input one
 * element at a time, keeping input order. The private per-line converters copy the scalar fields
 * as they stand. They hand the two nested objects, the activity code and the amount/quantity data,
 * to small converters that return null when given null. No state is shared, so the methods can be
 * called in any order.
 */
using Lanlavik.Compta.External.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// The two directions mirror each other. A field added to or removed from one per-line
    /// converter needs the same change in the other, or a round trip V1 to internal to V1 loses
    /// that field.
    /// </summary>
    public static class AffectationAnalytiqueRules
    {
        /// <summary>
        /// Convertit en LigneAffectationAnalytique une liste de LigneAffectationAnalytiqueV1
        /// </summary>
        public static List<LigneAffectationAnalytique> ListeLigneAffectationAnaV1VersListeLigneAffectationAna(List<LigneAffectationAnalytiqueV1> listeV1)
        {
            // The result is always a new list, never the argument, so callers can change it
            // without touching the V1 list. When the guard reports the input as empty, this list
            // is returned with no elements.
            var liste = new List<LigneAffectationAnalytique>();
            if (!listeV1.IsNullOrEmpty())
            {
                foreach (var ligneV1 in listeV1)
                {
                    // Every element must be non-null. The per-line converter reads ligneV1's
                    // properties without a check, so a null entry throws NullReferenceException
                    // and no list is returned.
                    liste.Add(LigneAffectationAnalytiqueV1VersLigneAffectationAnalytique(ligneV1));
                }
            }
            return liste;
        }
        /// <summary>
        /// Convertit en LigneAffectationAnalytiqueV1 une liste de LigneAffectationAnalytique
        /// </summary>
        public static List<LigneAffectationAnalytiqueV1> ListeLigneAffectationAnaVersLigneAffectationAnaV1(List<LigneAffectationAnalytique> liste)
        {
            var listeV1 = new List<LigneAffectationAnalytiqueV1>();
            // This direction has the same contract as the V1-to-internal one: a new list, left
            // empty when the guard reports no input, with input order kept.
            if (!liste.IsNullOrEmpty())
            {
                foreach (var ligne in liste)
                {
                    listeV1.Add(LigneAffectationAnalytiqueVersLigneAffectationAnalytiqueV1(ligne));
                }
            }
            return listeV1;
        }

        /// <summary>
        /// Converti une LigneAffectationAnalytiqueV1 en LigneAffectationAnalytique
        /// </summary>
        private static LigneAffectationAnalytique LigneAffectationAnalytiqueV1VersLigneAffectationAnalytique(LigneAffectationAnalytiqueV1 ligneV1)
        {
            // Only RadicalCodeActivite and DonneeAffectation go through converters, because their
            // types differ between the two models. The other fields, Pourcentage and Ordre among
            // them, are copied without any check.
            var ligne = new LigneAffectationAnalytique
            {
                ActiviteId = ligneV1.ActiviteId,
                AxeAnalytiqueId = ligneV1.AxeAnalytiqueId,
                EstRepartitionProrata = ligneV1.EstRepartitionProrata,
                Pourcentage = ligneV1.Pourcentage,
                Ordre = ligneV1.Ordre,
                QteAnalytiqueId = ligneV1.QteAnalytiqueId,
                RadicalCodeActivite = CodeActiviteV1VersCodeActivite(ligneV1.RadicalCodeActivite),
                DonneeAffectation = MtQtAnalytiqueV1VersMtQtAnalytique(ligneV1.DonneeAffectation)
            };
            return ligne;
        }

        /// <summary>
        /// Convertit une LigneAffectationAnalytique en LigneAffectationAnalytiqueV1
        /// </summary>
        private static LigneAffectationAnalytiqueV1 LigneAffectationAnalytiqueVersLigneAffectationAnalytiqueV1(LigneAffectationAnalytique ligne)
        {
            var ligneV1 = new LigneAffectationAnalytiqueV1()
            {
                ActiviteId = ligne.ActiviteId,
                AxeAnalytiqueId = ligne.AxeAnalytiqueId,
                EstRepartitionProrata = ligne.EstRepartitionProrata,
                Pourcentage = ligne.Pourcentage,
                Ordre = ligne.Ordre,
                QteAnalytiqueId = ligne.QteAnalytiqueId,
                RadicalCodeActivite = CodeActiviteVersCodeActiviteV1(ligne.RadicalCodeActivite),
                DonneeAffectation = MtQtAnalytiqueVersMtQtAnalytiqueV1(ligne.DonneeAffectation)
            };
            return ligneV1;
        }


        /// <summary>
        /// Convertit un code metier activité v1 en code metier activité
        /// </summary>
        private static Parametrages.CodeActivite CodeActiviteV1VersCodeActivite(CodeActiviteV1 codeV1)
        {
            // A null activity code stays null rather than becoming an empty code, so null survives
            // a round trip in either direction.
            if (codeV1 == null)
                return null;
            var code = new Parametrages.CodeActivite()
            {
                Code = codeV1.Code,
                Decoupe = codeV1.Decoupe
            };
            return code;
        }

        /// <summary>
        /// Convertit un code montant quantité v1 en code montant quantité
        /// </summary>
        private static MtQtAnalytique MtQtAnalytiqueV1VersMtQtAnalytique(MtQtAnalytiqueV1 mtQtV1)
        {
            // For example, a V1 value with Montant 120, Quantite1 3 and Quantite2 0 gives an
            // internal value with the same three numbers. Nothing is rounded or recomputed.
            if (mtQtV1 == null)
                return null;
            var mtQt = new MtQtAnalytique()
            {
                Montant = mtQtV1.Montant,
                Quantite1 = mtQtV1.Quantite1,
                Quantite2 = mtQtV1.Quantite2
            };
            return mtQt;
        }

        /// <summary>
        /// Convertit un code metier activité en code metier activité v1
        /// </summary>
        private static CodeActiviteV1 CodeActiviteVersCodeActiviteV1(Parametrages.CodeActivite code)
        {
            // This is the reverse of CodeActiviteV1VersCodeActivite: Code and Decoupe are copied
            // back, and null stays null.
            if (code == null)
                return null;
            var codeV1 = new CodeActiviteV1()
            {
                Code = code.Code,
                Decoupe = code.Decoupe
            };
            return codeV1;
        }

        /// <summary>
        /// Convertit un code montant quantité en code montant quantité v1
        /// </summary>
        private static MtQtAnalytiqueV1 MtQtAnalytiqueVersMtQtAnalytiqueV1(MtQtAnalytique mtQt)
        {
            // This is the reverse of MtQtAnalytiqueV1VersMtQtAnalytique: amount and both
            // quantities are copied back, and null stays null.
            if (mtQt == null)
                return null;
            var mtQtV1 = new MtQtAnalytiqueV1()
            {
                Montant = mtQt.Montant,
                Quantite1 = mtQt.Quantite1,
                Quantite2 = mtQt.Quantite2
            };
            return mtQtV1;
        }
    }
}
