namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatCompteStockAppro
    /// </summary>
    public enum EtatCompteStockAppro
    {
        CompteExistant,
        Normal,
        StockAppro,
        Tous
    }
}
