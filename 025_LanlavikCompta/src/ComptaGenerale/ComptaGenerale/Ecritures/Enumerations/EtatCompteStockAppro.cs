namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatCompteStockAppro (valeurs nommées par le code).
    /// </summary>
    public enum EtatCompteStockAppro
    {
        CompteExistant,
        Normal,
        StockAppro,
        Tous
    }
}
