namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Sens d'un solde.
    /// </summary>
    public enum TypeSolde
    {
        Debit,
        Credit,
        Tous,
        Cloture
    }
}
