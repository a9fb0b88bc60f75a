namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Visa des écritures retenues par une édition.
    /// </summary>
    public enum CriteresEditionVisa
    {
        Valeur,
        NonVise,
        Tous,
        Vise
    }
}
