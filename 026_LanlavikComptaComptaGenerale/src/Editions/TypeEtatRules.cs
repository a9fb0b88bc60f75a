/*
 * Converts between the two-letter codes that identify a report type and the TypeEtat enumeration,
 * in both directions. Parse and DonnerCodeEnumTypeEtat hold the same code-to-member table. Each
 * code accepted by Parse maps back to itself through DonnerCodeEnumTypeEtat, so a change to one
 * table must be mirrored in the other. DonnerValeurEnumTypeEtat wraps Parse for callers that treat
 * an unknown code as an error.
 */
using System;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class TypeEtatRules
    {
        /// <summary>
        /// Donne le type etat à partir du code de valeur
        /// </summary>
        /// <param name="valeur">Code du type etat, exemple 'ab'</param>
        /// <returns>Type etat</returns>
        public static TypeEtat DonnerValeurEnumTypeEtat(string valeur)
        {
            TypeEtat typeEnum;
            // Parse reports failure through its return value; here an unknown code becomes an
            // exception instead of a default type.
            if (!Parse(valeur, out typeEnum))
            {
                // The message includes the rejected code, so a failing report definition can be
                // traced back to its value.
                throw new NotImplementedException("Type d'état non supporté " + valeur);
            }

            return typeEnum;
        }

        /// <summary>
        /// Tries to map a code to a TypeEtat and returns false when the code is unknown. A null
        /// code is not accepted, since valeur.Equals is called on it.
        /// </summary>
        public static bool Parse(string valeur, out TypeEtat result)
        {
            bool bOk = true;
            // Balance is also the value left in result on failure, so "ab" and an unknown code
            // produce the same result; only the returned bool tells them apart.
            result = TypeEtat.Balance;
            // Comparisons use string.Equals, which is ordinal and case-sensitive, so "AB" or " ab"
            // fail.
            if (valeur.Equals("ab"))
            {
                result = TypeEtat.Balance;
            }
            else if (valeur.Equals("ac"))
            {
                result = TypeEtat.Brouillard;
            }
            else if (valeur.Equals("ag"))
            {
                result = TypeEtat.ActivAnalyseGlobale;
            }
            else if (valeur.Equals("an"))
            {
                result = TypeEtat.ActivAnalyseNonGlobale;
            }
            else if (valeur.Equals("at"))
            {
                result = TypeEtat.ActivAnalyseTableauComparatif;
            }
            else if (valeur.Equals("ba"))
            {
                result = TypeEtat.BalanceAncien;
            }
            else if (valeur.Equals("bi"))
            {
                result = TypeEtat.Bilan;
            }
            else if (valeur.Equals("br"))
            {
                result = TypeEtat.BilanRG;
            }
            else if (valeur.Equals("cb"))
            {
                result = TypeEtat.Comptabilité;
            }
            else if (valeur.Equals("cs"))
            {
                result = TypeEtat.CompteDeResultatSynthétique;
            }
            else if (valeur.Equals("dg"))
            {
                result = TypeEtat.Dialogue;
            }
            else if (valeur.Equals("dt"))
            {
                result = TypeEtat.DiversTiers;
            }
            else if (valeur.Equals("eg"))
            {
                result = TypeEtat.EnTeteGlobale;
            }
            else if (valeur.Equals("em"))
            {
                result = TypeEtat.EtatsDeMois;
            }
            else if (valeur.Equals("es"))
            {
                result = TypeEtat.EtatsSynt;
            }
            else if (valeur.Equals("gl"))
            {
                result = TypeEtat.GrandLivre;
            }
            else if (valeur.Equals("hy"))
            {
                result = TypeEtat.Hypermedia;
            }
            else if (valeur.Equals("if"))
            {
                result = TypeEtat.InfoLibresFichiers;
            }
            else if (valeur.Equals("im"))
            {
                result = TypeEtat.InfoLibresMvt;
            }
            else if (valeur.Equals("is"))
            {
                result = TypeEtat.InfoLibresSoldes;
            }
            else if (valeur.Equals("iv"))
            {
                result = TypeEtat.InteretsVentiles;
            }
            else if (valeur.Equals("ju"))
            {
                result = TypeEtat.Journaux;
            }
            else if (valeur.Equals("jx"))
            {
                result = TypeEtat.JournauxEspacés;
            }
            else if (valeur.Equals("lf"))
            {
                result = TypeEtat.LettrageFinançant;
            }
            else if (valeur.Equals("ms"))
            {
                // "ms" maps to CompteDeResultat, while "cs" maps to CompteDeResultatSynthétique;
                // the codes do not follow the member names' initials.
                result = TypeEtat.CompteDeResultat;
            }
            else if (valeur.Equals("pa"))
            {
                result = TypeEtat.PointAnalytique;
            }
            else if (valeur.Equals("pv"))
            {
                result = TypeEtat.PieceVariable;
            }
            else if (valeur.Equals("rf"))
            {
                result = TypeEtat.ReglementFinancier;
            }
            else if (valeur.Equals("rv"))
            {
                result = TypeEtat.RestesVentilés;
            }
            else if (valeur.Equals("sa"))
            {
                result = TypeEtat.SoldesAnalytiques;
            }
            else if (valeur.Equals("sc"))
            {
                result = TypeEtat.SoldesComptables;
            }
            else if (valeur.Equals("sf"))
            {
                result = TypeEtat.SoldesFutures;
            }
            else if (valeur.Equals("sp"))
            {
                result = TypeEtat.SoldePointe;
            }
            else if (valeur.Equals("sr"))
            {
                result = TypeEtat.Syntheses;
            }
            else if (valeur.Equals("st"))
            {
                result = TypeEtat.SituationTiers;
            }
            else if (valeur.Equals("sv"))
            {
                result = TypeEtat.SoldesVentiles;
            }
            else if (valeur.Equals("tb"))
            {
                result = TypeEtat.TableauDeBord;
            }
            else if (valeur.Equals("te"))
            {
                result = TypeEtat.ExtraComptable;
            }
            else if (valeur.Equals("ti"))
            {
                result = TypeEtat.Immobilisations;
            }
            else if (valeur.Equals("tr"))
            {
                result = TypeEtat.TraitementRatios;
            }
            else if (valeur.Equals("tv"))
            {
                result = TypeEtat.TableauVentilation;
            }
            else if (valeur.Equals("tm"))
            {
                // "tm" is tested after "tv" rather than in alphabetical order. All codes are
                // distinct, so the order of the tests never changes the result.
                result = TypeEtat.TransfoRationsMillesimes;
            }
            else
            {
                // Any code outside the table lands here, including an empty string, and result
                // still holds Balance.
                bOk = false;
            }

            return bOk;
        }


        /// <summary>
        /// Returns the code for a TypeEtat, the inverse of Parse; for each member listed below,
        /// passing the returned code to Parse gives the member back.
        /// </summary>
        public static string DonnerCodeEnumTypeEtat(TypeEtat valeur)
        {
            // Each case returns directly, so no break statements are needed.
            switch (valeur)
            {
                // For example, Balance gives "ab", which Parse turns back into Balance.
                case TypeEtat.Balance:
                    return "ab";
                case TypeEtat.Brouillard:
                    return "ac";
                case TypeEtat.ActivAnalyseGlobale:
                    return "ag";
                case TypeEtat.ActivAnalyseNonGlobale:
                    return "an";
                case TypeEtat.ActivAnalyseTableauComparatif:
                    return "at";
                case TypeEtat.BalanceAncien:
                    return "ba";
                case TypeEtat.Bilan:
                    return "bi";
                case TypeEtat.BilanRG:
                    return "br";
                case TypeEtat.Comptabilité:
                    return "cb";
                case TypeEtat.CompteDeResultatSynthétique:
                    return "cs";
                case TypeEtat.Dialogue:
                    return "dg";
                case TypeEtat.DiversTiers:
                    return "dt";
                case TypeEtat.EnTeteGlobale:
                    return "eg";
                case TypeEtat.EtatsDeMois:
                    return "em";
                case TypeEtat.EtatsSynt:
                    return "es";
                case TypeEtat.GrandLivre:
                    return "gl";
                case TypeEtat.Hypermedia:
                    return "hy";
                case TypeEtat.InfoLibresFichiers:
                    return "if";
                case TypeEtat.InfoLibresMvt:
                    return "im";
                case TypeEtat.InfoLibresSoldes:
                    return "is";
                case TypeEtat.InteretsVentiles:
                    return "iv";
                case TypeEtat.Journaux:
                    return "ju";
                case TypeEtat.JournauxEspacés:
                    return "jx";
                case TypeEtat.LettrageFinançant:
                    return "lf";
                case TypeEtat.CompteDeResultat:
                    return "ms";
                case TypeEtat.PointAnalytique:
                    return "pa";
                case TypeEtat.PieceVariable:
                    return "pv";
                case TypeEtat.ReglementFinancier:
                    return "rf";
                case TypeEtat.RestesVentilés:
                    return "rv";
                case TypeEtat.SoldesAnalytiques:
                    return "sa";
                case TypeEtat.SoldesComptables:
                    return "sc";
                case TypeEtat.SoldesFutures:
                    return "sf";
                case TypeEtat.SoldePointe:
                    return "sp";
                case TypeEtat.Syntheses:
                    return "sr";
                case TypeEtat.SituationTiers:
                    return "st";
                case TypeEtat.SoldesVentiles:
                    return "sv";
                case TypeEtat.TableauDeBord:
                    return "tb";
                case TypeEtat.ExtraComptable:
                    return "te";
                case TypeEtat.Immobilisations:
                    return "ti";
                case TypeEtat.TraitementRatios:
                    return "tr";
                case TypeEtat.TableauVentilation:
                    return "tv";
                case TypeEtat.TransfoRationsMillesimes:
                    return "tm";
                // A value with no case here, such as a member added to TypeEtat without a code or
                // a cast integer, gives an empty string. Parse rejects that string, so passing it
                // to DonnerValeurEnumTypeEtat would throw.
                default:
                    return "";
            }
        }
    }
}
