using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des types de données extra comptable
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeQuantite")]
    public enum TypeDonneeExtraComptable
    {
        /// <summary>
        /// TypeQuantite Aucun
        /// </summary>
        [EnumValueDescription("Aucune", 0)]
        Aucune = 0,
        /// <summary>
        /// Type Quantite 1
        /// </summary>
        [EnumValueDescription("Quantite1", 1)]
        Quantite1 = 1,
        /// <summary>
        /// Type Quantite 2
        /// </summary>
        [EnumValueDescription("Quantite2", 2)]
        Quantite2 = 2
    }
}
