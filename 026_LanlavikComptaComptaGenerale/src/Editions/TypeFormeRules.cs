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
            // Codes are matched with an ordinal comparison, so the match is case-sensitive: "AB"
            // or "Ab" does not match "ab" and falls through to the exception at the end.
            if (string.Equals(valeur, "ab", StringComparison.Ordinal))
            {
                return TypeForme.AB;
            }
            if (string.Equals(valeur, "ac", StringComparison.Ordinal))
            {
                return TypeForme.AC;
            }
            if (string.Equals(valeur, "ag", StringComparison.Ordinal))
            {
                return TypeForme.AG;
            }
            if (string.Equals(valeur, "ba", StringComparison.Ordinal))
            {
                return TypeForme.BA;
            }
            if (string.Equals(valeur, "br", StringComparison.Ordinal))
            {
                return TypeForme.BR;
            }
            if (string.Equals(valeur, "cb", StringComparison.Ordinal))
            {
                return TypeForme.CB;
            }
            if (string.Equals(valeur, "em", StringComparison.Ordinal))
            {
                return TypeForme.EM;
            }
            if (string.Equals(valeur, "et", StringComparison.Ordinal))
            {
                return TypeForme.ET;
            }
            if (string.Equals(valeur, "gl", StringComparison.Ordinal))
            {
                return TypeForme.GL;
            }
            if (string.Equals(valeur, "im", StringComparison.Ordinal))
            {
                return TypeForme.IM;
            }
            if (string.Equals(valeur, "jx", StringComparison.Ordinal))
            {
                return TypeForme.JX;
            }
            if (string.Equals(valeur, "ms", StringComparison.Ordinal))
            {
                return TypeForme.MS;
            }
            if (string.Equals(valeur, "pa", StringComparison.Ordinal))
            {
                return TypeForme.PA;
            }
            if (string.Equals(valeur, "pv", StringComparison.Ordinal))
            {
                return TypeForme.PV;
            }
            if (string.Equals(valeur, "rv", StringComparison.Ordinal))
            {
                return TypeForme.RV;
            }
            if (string.Equals(valeur, "sa", StringComparison.Ordinal))
            {
                return TypeForme.SA;
            }
            if (string.Equals(valeur, "sp", StringComparison.Ordinal))
            {
                return TypeForme.SP;
            }
            if (string.Equals(valeur, "sr", StringComparison.Ordinal))
            {
                return TypeForme.SR;
            }
            if (string.Equals(valeur, "st", StringComparison.Ordinal))
            {
                return TypeForme.ST;
            }
            if (string.Equals(valeur, "sv", StringComparison.Ordinal))
            {
                return TypeForme.SV;
            }
            if (string.Equals(valeur, "ti", StringComparison.Ordinal))
            {
                return TypeForme.TI;
            }
            if (string.Equals(valeur, "tr", StringComparison.Ordinal))
            {
                return TypeForme.TR;
            }
            if (string.Equals(valeur, "tv", StringComparison.Ordinal))
            {
                return TypeForme.TV;
            }
            // Any code that is not listed, including null and the empty string, ends here. When a
            // TypeForme value is added, it needs a branch here and a case in
            // DonnerCodeEnumTypeForme, or the round trip breaks.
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
            // DonnerValeurEnumTypeForme(DonnerCodeEnumTypeForme(TypeForme.GL)) gives back
            // TypeForme.GL.
            switch (valeur)
            {
                case TypeForme.AB:
                    return "ab";
                case TypeForme.AC:
                    return "ac";
                case TypeForme.AG:
                    return "ag";
                case TypeForme.BA:
                    return "ba";
                case TypeForme.BR:
                    return "br";
                case TypeForme.CB:
                    return "cb";
                case TypeForme.EM:
                    return "em";
                case TypeForme.ET:
                    return "et";
                case TypeForme.GL:
                    return "gl";
                case TypeForme.IM:
                    return "im";
                case TypeForme.JX:
                    return "jx";
                case TypeForme.MS:
                    return "ms";
                case TypeForme.PA:
                    return "pa";
                case TypeForme.PV:
                    return "pv";
                case TypeForme.RV:
                    return "rv";
                case TypeForme.SA:
                    return "sa";
                case TypeForme.SP:
                    return "sp";
                case TypeForme.SR:
                    return "sr";
                case TypeForme.ST:
                    return "st";
                case TypeForme.SV:
                    return "sv";
                case TypeForme.TI:
                    return "ti";
                case TypeForme.TR:
                    return "tr";
                case TypeForme.TV:
                    return "tv";
            }
            // A value with no case, such as a new enum member or a cast integer, returns an empty
            // string instead of throwing. Passing that result to DonnerValeurEnumTypeForme then
            // throws NotImplementedException.
            return "";
        }
    }
}
