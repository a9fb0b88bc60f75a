using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations
{
    /// <summary>
    /// Enumeration des types de mouvement de stock appro
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeMvtStockAppro")]
    public enum TypeMouvementStockAppro
    {
        /// <summary>
        /// Consomme
        /// </summary>
        [EnumValueDescription("Consomme", 0)]
        Consomme = 0,

        /// <summary>
        /// EnCours
        /// </summary>
        [EnumValueDescription("EnCours", 1)]
        EnCours = 1,

        /// <summary>
        /// EnMagasin
        /// </summary>
        [EnumValueDescription("EnMagasin", 2)]
        EnMagasin = 2,
    }
}
