namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Position des comptes retenus par une édition.
    /// </summary>
    public enum CriteresEditionPosition
    {
        Valeur,
        Crediteurs,
        Debiteurs,
        Tous
    }
}
