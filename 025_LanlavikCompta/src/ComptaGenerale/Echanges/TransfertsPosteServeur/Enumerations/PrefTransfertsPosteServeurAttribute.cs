using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Associe une propriété de l'entité des préférences des transferts poste-serveur à la valeur de l'énumération des
    /// préférences des transferts poste-serveur, pour le mapping avec la base de données.
    /// </summary>
    public sealed class PrefTransfertsPosteServeurAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefTransfertsPosteServeur>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public PrefTransfertsPosteServeur EnumIdentifiant { get; set; }
    }
}
