namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// TypeSituationCompte
    /// </summary>
    public enum TypeSituationCompte
    {
        Tous,
        Soldes,
        NonSoldes,
        TousLesComptes
    }
}
