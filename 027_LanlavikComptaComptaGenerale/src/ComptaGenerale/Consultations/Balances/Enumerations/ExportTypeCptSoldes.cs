namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations
{
    /// <summary>
    /// Comptes à exporter selon leur solde : tous, soldés, non soldés.
    /// </summary>
    public enum ExportTypeCptSoldes
    {
        Tous,
        Soldes,
        NonSoldes
    }
}
