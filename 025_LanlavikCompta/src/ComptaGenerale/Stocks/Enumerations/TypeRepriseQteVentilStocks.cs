using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations
{
    /// <summary>
    /// Enumeration des types de reprise quantité stocks
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeRepriseQteVentilStocks")]
    public enum TypeRepriseQteVentilStocks
    {
        /// <summary>
        /// QteStricte
        /// </summary>
        [EnumValueDescription("QteStricte", 0)]
        QteStricte = 0,

        /// <summary>
        /// QteSiNonNulle 
        /// </summary>
        [EnumValueDescription("QteSiNonNulle", 1)]
        QteSiNonNulle = 1,

        /// <summary>
        /// Indefini 
        /// </summary>
        [EnumValueDescription("Indefini", 2)]
        Indefini = 2,
        /// <summary>
        /// Quantité restante de la structure du stock en cours
        /// </summary>
        [EnumValueDescription("QuantiteStructureRestanteStockEnCours", 3)]
        QuantiteStructureRestanteStockEnCours = 3,
    }
}
