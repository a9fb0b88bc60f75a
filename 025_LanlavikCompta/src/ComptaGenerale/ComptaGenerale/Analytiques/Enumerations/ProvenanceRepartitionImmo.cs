namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Provenance de la répartition analytique d'une immobilisation ou d'un stock.
    /// </summary>
    public enum ProvenanceRepartitionImmo
    {
        CompteStock,
        LigneStock
    }
}
