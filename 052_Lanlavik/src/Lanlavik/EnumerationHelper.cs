using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik
{
    /// <summary>
    /// Helper pour les énumération
    /// </summary>
    public static class EnumerationHelper
    {
        /// <summary>
        /// Obtenir la liste des valeurs d'une enumération typée par le génerique
        /// </summary>
        /// <typeparam name="TEnum">Le type d'enumération</typeparam>
        /// <returns>La liste des valeurs</returns>
        public static List<string> ObtenirLibellesEnumere<TEnum>()
            where TEnum : struct
        {
            // One label per declared enum value, in the order returned by Enum.GetValues; values
            // sharing a number appear once for each name.
            List<string> liste = new List<string>();

            foreach (TEnum value in Enum.GetValues(typeof(TEnum)))
            {
                liste.Add(EnumHelper.GetResourceString(value));
            }

            return liste;
        }
    }
}
