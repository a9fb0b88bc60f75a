using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Associe une propriété de l'entité des préférences de la compta collaborative à la valeur de l'énumération des
    /// préférences de la compta collaborative, pour le mapping avec la base de données.
    /// </summary>
    public sealed class ParametrageComptaCollaboratifPrefAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeParametrageComptaCollaboratif>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public TypeParametrageComptaCollaboratif EnumIdentifiant { get; set; }
    }
}
