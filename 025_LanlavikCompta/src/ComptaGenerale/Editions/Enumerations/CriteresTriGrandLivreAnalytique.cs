namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Critère de tri d'un grand livre analytique.
    /// </summary>
    public enum CriteresTriGrandLivreAnalytique
    {
        Compte
    }
}
