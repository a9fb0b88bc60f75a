using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations
{
    /// <summary>
    /// Enumeration des types de ventilation stocks
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeVentilStocks")]
    public enum TypeVentilationStocks
    {
        /// <summary>
        /// ParQuantite
        /// </summary>
        [EnumValueDescription("ParQuantite", 0)]
        ParQuantite = 0,

        /// <summary>
        /// ParMontant 
        /// </summary>
        [EnumValueDescription("ParMontant", 1)]
        ParMontant = 1,

        /// <summary>
        /// Indefini 
        /// </summary>
        [EnumValueDescription("Indefini", 2)]
        Indefini = 2,
        /// <summary>
        /// Stocks par structure
        /// </summary>
        [EnumValueDescription("StocksParStructure", 3)]
        StocksParStructure = 3,
    }
}
