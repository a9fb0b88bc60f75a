namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Solde des comptes retenus par une édition.
    /// </summary>
    public enum CriteresEditionSolde
    {
        Valeur,
        NonSoldes,
        Soldes,
        Tous
    }
}
