using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations
{
    /// <summary>
    /// Formats d'affichage des nombres proposés par l'application (préférence générale
    /// "Format d'affichage des nombres"). Le libellé de ressource de chaque valeur est le format
    /// lui-même ; tout autre format saisi est un format utilisateur.
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.PreferencesGenerales.TypePrefGeneraleNombreFormat")]
    public enum TypePrefGeneraleNombreFormat
    {
        /// <summary>
        /// Nombre avec séparateur des milliers.
        /// </summary>
        [EnumValueDescription(nameof(AvecSeparateurMilliers), 0)]
        AvecSeparateurMilliers = 0,

        /// <summary>
        /// Nombre sans séparateur des milliers.
        /// </summary>
        [EnumValueDescription(nameof(SansSeparateurMilliers), 1)]
        SansSeparateurMilliers = 1
    }
}
