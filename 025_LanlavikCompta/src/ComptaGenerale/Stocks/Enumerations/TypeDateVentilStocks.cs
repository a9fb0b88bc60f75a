using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations
{
    /// <summary>
    /// Enumeration des types de date de ventilation stocks
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeDateVentilStocks")]
    public enum TypeDateVentilStocks
    {
        /// <summary>
        /// Date 1 (reservation)
        /// </summary>
        [EnumValueDescription("Date1", 0)]
        Date1 = 0,

        /// <summary>
        /// Date 2 (dernier mouvement)
        /// </summary>
        [EnumValueDescription("Date2", 1)]
        Date2 = 1,

        /// <summary>
        /// Indefini 
        /// </summary>
        [EnumValueDescription("Indefini", 2)]
        Indefini = 2,
        /// <summary>
        /// Date du journal de la ligne
        /// </summary>
        [EnumValueDescription("DateJournalLigne", 3)]
        DateJournalLigne = 3,
    }
}
