using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Associe une propriété de l'entité des préférences du web-transfert à la valeur de l'énumération des
    /// préférences du web-transfert, pour le mapping avec la base de données.
    /// </summary>
    public sealed class PrefWebTransfertAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefWebTranfert>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public PrefWebTranfert EnumIdentifiant { get; set; }
    }
}
