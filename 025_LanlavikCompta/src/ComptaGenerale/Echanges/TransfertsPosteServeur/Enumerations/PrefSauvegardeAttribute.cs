using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Associe une propriété de l'entité des préférences de sauvegarde à la valeur de l'énumération des
    /// préférences de sauvegarde, pour le mapping avec la base de données.
    /// </summary>
    public sealed class PrefSauvegardeAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefSauvegarde>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public PrefSauvegarde EnumIdentifiant { get; set; }
    }
}
