namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Type d'une rubrique de libellés automatiques.
    /// </summary>
    public enum TypeRubrique
    {
        Contrepartie,
        CodePied,
        Credit,
        Debit
    }
}
