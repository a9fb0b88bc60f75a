namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations
{
    /// <summary>
    /// Comptes à exporter selon leur visa : tous, non visés, visés.
    /// </summary>
    public enum ExportEtatCompteVisa
    {
        Tous,
        NonVises,
        Vises
    }
}
