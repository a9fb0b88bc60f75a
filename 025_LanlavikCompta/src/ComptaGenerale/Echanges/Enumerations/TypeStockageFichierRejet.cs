namespace Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations
{
    /// <summary>
    /// Stockage des rejets d'un import.
    /// </summary>
    public enum TypeStockageFichierRejet
    {
        Fichier,
        SQL,
        Importation
    }
}
