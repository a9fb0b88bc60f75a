/*
 * Lists which quantity a stock breakdown uses, each value carrying a description key and its
 * number for display through the shared reference resource.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations
{
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeQteVentilStocks")]
    public enum TypeQteVentilStocks
    {
        [EnumValueDescription("Quantite1", 0)]
        Quantite1 = 0,
        [EnumValueDescription("Quantite2", 1)]
        Quantite2 = 1,
        /// <summary>
        /// Indefini takes 2 here, as in the date, reprise and ventilation stock enums.
        /// </summary>
        [EnumValueDescription("Indefini", 2)]
        Indefini = 2,
        [EnumValueDescription("ConvertieEnQuantite1", 3)]
        ConvertieEnQuantite1 = 3,
        /// <summary>
        /// Quantité de la pièce
        /// </summary>
        [EnumValueDescription("QuantitePiece", 4)]
        QuantitePiece = 4,
    }
}
