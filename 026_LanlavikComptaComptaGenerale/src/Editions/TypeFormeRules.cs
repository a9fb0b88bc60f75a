/*
 * Translates between the two-letter lower-case codes of the form types and the TypeForme
 * enumeration, in both directions, with no shared state and no required call order.
 * DonnerValeurEnumTypeForme tests the code against each known literal in turn, returns on the
 * first match and throws when none matches. DonnerCodeEnumTypeForme switches on the enum value,
 * returns the matching literal and falls back to an empty string. The same 23 code/value pairs
 * appear in both methods, so a pair added or changed in one must be mirrored in the other.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Règles métiers sur les types de forme
    /// </summary>
    public static class TypeFormeRules
    {
        /// <summary>
        /// Retourne la valeur de l'énumération (TypeForme) pour le code fourni.
        /// </summary>
        /// <param name="valeur">Code de l'énumération recherché.</param>
        /// <returns>La valeur de l'énumération (TypeForme) pour le code fourni.</returns>
        public static TypeForme DonnerValeurEnumTypeForme(string valeur)
        {
            // Every test uses an ordinal comparison, so matching is exact and case-sensitive. For
            // example, "gl" returns GrandLivre, while "GL" or "gl " fails every test and reaches
            // the exception. A null code equals no literal and also reaches the exception.
            if (string.Equals(valeur, "ab", StringComparison.Ordinal))
            {
                return TypeForme.BalanceAnalytique;
            }
            // The literals are tested in alphabetical order. Since they are all distinct, at most
            // one can match, so the order only changes how many comparisons run, not the result.
            if (string.Equals(valeur, "ac", StringComparison.Ordinal))
            {
                return TypeForme.CompteExploitationAnalytique;
            }
            if (string.Equals(valeur, "ag", StringComparison.Ordinal))
            {
                return TypeForme.GrandLivreAnalytique;
            }
            if (string.Equals(valeur, "ba", StringComparison.Ordinal))
            {
                return TypeForme.Balance;
            }
            if (string.Equals(valeur, "br", StringComparison.Ordinal))
            {
                return TypeForme.BROUILLARD;
            }
            if (string.Equals(valeur, "cb", StringComparison.Ordinal))
            {
                return TypeForme.CONTRAT;
            }
            if (string.Equals(valeur, "em", StringComparison.Ordinal))
            {
                return TypeForme.EMPRUNT;
            }
            if (string.Equals(valeur, "et", StringComparison.Ordinal))
            {
                return TypeForme.EtatsFinanciers;
            }
            if (string.Equals(valeur, "gl", StringComparison.Ordinal))
            {
                return TypeForme.GrandLivre;
            }
            if (string.Equals(valeur, "im", StringComparison.Ordinal))
            {
                return TypeForme.IMMO;
            }
            if (string.Equals(valeur, "jx", StringComparison.Ordinal))
            {
                return TypeForme.Journal;
            }
            if (string.Equals(valeur, "ms", StringComparison.Ordinal))
            {
                return TypeForme.MSA;
            }
            if (string.Equals(valeur, "pa", StringComparison.Ordinal))
            {
                return TypeForme.PREVISIONBUDGETAIREANA;
            }
            if (string.Equals(valeur, "pv", StringComparison.Ordinal))
            {
                return TypeForme.PREVISIONBUDGETAIRE;
            }
            if (string.Equals(valeur, "rv", StringComparison.Ordinal))
            {
                return TypeForme.REVISION;
            }
            if (string.Equals(valeur, "sa", StringComparison.Ordinal))
            {
                return TypeForme.STOCKANIMAL;
            }
            if (string.Equals(valeur, "sp", StringComparison.Ordinal))
            {
                return TypeForme.STOCKPORCIN;
            }
            // Unlike most pairs, "sr" does not begin with the initial of the member it returns. It
            // cannot be inferred from the name, so it must be kept identical in
            // DonnerCodeEnumTypeForme.
            if (string.Equals(valeur, "sr", StringComparison.Ordinal))
            {
                return TypeForme.RECOLTE;
            }
            if (string.Equals(valeur, "st", StringComparison.Ordinal))
            {
                return TypeForme.STOCK;
            }
            if (string.Equals(valeur, "sv", StringComparison.Ordinal))
            {
                return TypeForme.STOCKVALORISES;
            }
            if (string.Equals(valeur, "ti", StringComparison.Ordinal))
            {
                return TypeForme.SuiviDesTiers;
            }
            if (string.Equals(valeur, "tr", StringComparison.Ordinal))
            {
                return TypeForme.TVARECAPITULATIVE;
            }
            if (string.Equals(valeur, "tv", StringComparison.Ordinal))
            {
                return TypeForme.TVA;
            }
            // Reached for any code not listed above, including null and the empty string. With
            // null, the concatenation adds nothing, so the message ends right after "supporté ".
            // Because this throws rather than returning a default member, a caller never receives
            // a form type for an unknown code and must handle the exception instead.
            throw new NotImplementedException("Type de forme non supporté " + valeur);
        }

        /// <summary>
        /// Retourne le code pour la valeur de l'énumération (TypeForme) fourni.
        /// </summary>
        /// <param name="valeur">Valeur de l'énumération recherchée.</param>
        /// <returns>Code pour la valeur de l'énumération (TypeForme) fourni.</returns>
        public static string DonnerCodeEnumTypeForme(TypeForme valeur)
        {
            // This is the reverse of DonnerValeurEnumTypeForme. Each case must return exactly the
            // lower-case code that the other method tests for, so that for example
            // DonnerValeurEnumTypeForme(DonnerCodeEnumTypeForme(TypeForme.GrandLivre)) gives back
            // TypeForme.GrandLivre.
            switch (valeur)
            {
                case TypeForme.BalanceAnalytique:
                    return "ab";
                case TypeForme.CompteExploitationAnalytique:
                    return "ac";
                case TypeForme.GrandLivreAnalytique:
                    return "ag";
                case TypeForme.Balance:
                    return "ba";
                case TypeForme.BROUILLARD:
                    return "br";
                case TypeForme.CONTRAT:
                    return "cb";
                case TypeForme.EMPRUNT:
                    return "em";
                case TypeForme.EtatsFinanciers:
                    return "et";
                case TypeForme.GrandLivre:
                    return "gl";
                case TypeForme.IMMO:
                    return "im";
                case TypeForme.Journal:
                    return "jx";
                case TypeForme.MSA:
                    return "ms";
                case TypeForme.PREVISIONBUDGETAIREANA:
                    return "pa";
                case TypeForme.PREVISIONBUDGETAIRE:
                    return "pv";
                case TypeForme.REVISION:
                    return "rv";
                case TypeForme.STOCKANIMAL:
                    return "sa";
                case TypeForme.STOCKPORCIN:
                    return "sp";
                case TypeForme.RECOLTE:
                    return "sr";
                case TypeForme.STOCK:
                    return "st";
                case TypeForme.STOCKVALORISES:
                    return "sv";
                case TypeForme.SuiviDesTiers:
                    return "ti";
                case TypeForme.TVARECAPITULATIVE:
                    return "tr";
                case TypeForme.TVA:
                    return "tv";
            }
            // Reached by any TypeForme value that has no case above. The empty string returned
            // here is not a code DonnerValeurEnumTypeForme accepts, and passing it back throws. A
            // round trip therefore holds only for the 23 listed members, and callers cannot rely
            // on a non-empty result.
            return "";
        }
    }
}
