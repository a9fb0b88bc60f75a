using Lanlavik.Compta.ComptaGenerale.Preferences;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Cet attribut de l'entité des préférences des Administrations Générales est associé à la valeur de l'énnumération des préférences des Administrations Générales.
    /// Ainsi, il est nécessaire pour le mapping avec la base de données.
    /// </summary>
    public sealed class ParametrageAdminGeneralesPrefAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypePrefAdminGenerales>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public TypePrefAdminGenerales EnumIdentifiant { get; set; }
    }
}
