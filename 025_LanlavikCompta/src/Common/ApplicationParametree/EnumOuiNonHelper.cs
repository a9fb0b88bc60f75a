using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Helper de l'énumération Enum Oui/Non
    /// </summary>
    public static class EnumOuiNonHelper
    {
        /// <summary>
        /// Retourne un EnumOuiNon à partir d'un booléen
        /// </summary>
        /// <param name="valeur">Valeur à convertir</param>
        /// <returns>Aucun, Oui ou Non</returns>
        public static EnumOuiNon BoolToEnumOuiNon(bool? valeur)
        {
            // Null maps to Aucun, which keeps "not set" apart from an explicit Non.
            if (!valeur.HasValue)
            {
                return EnumOuiNon.Aucun;
            }

            return valeur.Value ? EnumOuiNon.Oui : EnumOuiNon.Non;
        }

        /// <summary>
        /// Retourne un bool à partir d'uneEnumOuiNon
        /// </summary>
        /// <param name="valeur">Valeur à convertir</param>
        /// <returns>true, false ou null</returns>
        public static bool? EnumOuiNonToBool(EnumOuiNon? valeur)
        {
            // Aucun, null and any other value all give null, so the round trip with
            // BoolToEnumOuiNon is lossless for the three states.
            if (valeur == EnumOuiNon.Oui)
            {
                return true;
            }

            if (valeur == EnumOuiNon.Non)
            {
                return false;
            }

            return null;
        }
    }
}
