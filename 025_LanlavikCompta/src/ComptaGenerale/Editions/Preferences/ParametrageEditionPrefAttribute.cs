using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
    /// <summary>
    /// Associe une propriété de l'entité des préférences d'édition à la valeur de l'énumération des
    /// préférences d'édition, pour le mapping avec la base de données.
    /// </summary>
    public sealed class ParametrageEditionPrefAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeParametrageEdition>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public TypeParametrageEdition EnumIdentifiant { get; set; }
    }
}
