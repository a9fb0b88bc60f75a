using System;
using System.ComponentModel;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Classe d'extension pour les enumérations
    /// </summary>
    public static class CoEnumerationHelper
    {
        /// <summary>
        /// Permet de retourner la description d'une enumération via le type de l'enum
        /// </summary>
        /// <param name="valeurEnum">valeur de l'enum</param>
        /// <returns>retourne la description de la valeur d'une enum</returns>
        public static string ObtenirDescriptionEnum(Enum valeurEnum)
        {
            // Combined flag values or values with no named member give no field, so the plain
            // ToString text is returned.
            var champ = valeurEnum.GetType().GetField(valeurEnum.ToString());
            if (champ == null)
            {
                return valeurEnum.ToString();
            }
            var descriptionAttributes = (DescriptionAttribute[])champ.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Without a Description attribute the member name is used; with several, only the
            // first is read.
            if (descriptionAttributes.Length == 0)
            {
                return valeurEnum.ToString();
            }
            return descriptionAttributes[0].Description;
        }
    }
}
