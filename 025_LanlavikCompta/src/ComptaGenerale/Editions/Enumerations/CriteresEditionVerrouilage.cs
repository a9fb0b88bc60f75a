namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Verrouillage des écritures retenues par une édition.
    /// </summary>
    public enum CriteresEditionVerrouilage
    {
        NonVerrouille,
        Verrouille,
        Tous
    }
}
