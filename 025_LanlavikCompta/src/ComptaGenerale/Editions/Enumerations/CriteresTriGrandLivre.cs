namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Critère de tri d'un grand livre.
    /// </summary>
    public enum CriteresTriGrandLivre
    {
        Date,
        DateOrigine,
        LettrageSur,
        Libelle,
        Numero,
        Piece
    }
}
