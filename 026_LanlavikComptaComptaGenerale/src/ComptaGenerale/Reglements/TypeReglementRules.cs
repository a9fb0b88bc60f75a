/*
 * Maps between two-letter payment codes and the TypeReglement enum in both directions.
 * DonnerTypeReglement reads a code into a type, and ModeReglementRules uses it as a fallback.
 * DonnerCodeTypeReglement goes the other way and returns a lowercase standard code. The mapping is
 * not one-to-one: au, pa and ti all give Autres, and ta and tn both give Traite. Going back, those
 * two types return au and ta.
 */
using Lanlavik.CFGIP.General.Reglements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public static class TypeReglementRules
    {

        /// <summary>
        /// Renvoie le code du mode de réglement standard associé au code fourni.
        /// </summary>
        /// <param name="codeReglement"></param>
        /// <returns></returns>
        public static TypeReglement? DonnerTypeReglement(string codeReglement)
        {
            TypeReglement? typeReglement = null;
            // Case-sensitive: only the lowercase codes below match, so "CH", an unknown code or
            // null leaves the result null.
            switch (codeReglement)
            {
                case "au": typeReglement = TypeReglement.Autres; break;
                case "bo": typeReglement = TypeReglement.BilletAOrdre; break;
                case "cb": typeReglement = TypeReglement.CarteBancaire; break;
                case "ch": typeReglement = TypeReglement.Cheque; break;
                case "es": typeReglement = TypeReglement.Especes; break;
                case "pa": typeReglement = TypeReglement.Autres; break;
                case "pr": typeReglement = TypeReglement.Prelevement; break;
                case "ta": typeReglement = TypeReglement.Traite; break;
                case "ti": typeReglement = TypeReglement.Autres; break;
                case "tn": typeReglement = TypeReglement.Traite; break;
                case "vi": typeReglement = TypeReglement.Virement; break;
            }

            return typeReglement;
        }

        /// <summary>
        /// Renvoie le code standard associé au type de réglement fourni.
        /// </summary>
        /// <param name="codeModeReglement"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string DonnerCodeTypeReglement(string codeModeReglement, TypeReglement? type)
        {
            if (codeModeReglement == null)
                codeModeReglement = String.Empty;
            // Cas des codes typeReglement
            List<string> listeTypeReglement = new List<string> { "AU", "BO", "CB", "CH", "ES", "PA", "PR","TA", "TI", "TN", "VI" };
            // A code that is already one of the standard codes is returned lowercased before type
            // is looked at, e.g. "Pa" with type Cheque gives "pa", not "ch".
            if (listeTypeReglement.Contains(codeModeReglement.ToUpperInvariant()))
                return codeModeReglement.ToLowerInvariant();

            // A non-standard code with no type gives an empty string rather than "au".
            if (!type.HasValue)
            {
                return String.Empty;
            }

            switch (type.Value)
            {
                // The enum's zero value is grouped with Autres, so an unset type gives "au".
                case default(TypeReglement):
                case TypeReglement.Autres:
                    return "au";
                case TypeReglement.BilletAOrdre:
                    return "bo";
                case TypeReglement.CarteBancaire:
                    return "cb";
                case TypeReglement.Cheque:
                    return "ch";
                case TypeReglement.Especes:
                    return "es";
                case TypeReglement.Prelevement:
                    return "pr";
                case TypeReglement.Traite:
                    return "ta";
                case TypeReglement.Virement:
                    return "vi";
                // Any value not listed above also falls back to "au".
                default:
                    return "au";
            }
        }
    }
}
