namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Critère de tri d'un journal.
    /// </summary>
    public enum EnumCriteresTriJournal
    {
        Date,
        Fiscal,
        NumeroPiece
    }
}
