namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatCompteLettrable
    /// </summary>
    public enum EtatCompteLettrable
    {
        Aucun,
        Tous,
        Tout
    }
}
