namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Enumération TypeSituationCompte (valeurs nommées par le code).
    /// </summary>
    public enum TypeSituationCompte
    {
        Tous,
        Soldes,
        NonSoldes,
        TousLesComptes
    }
}
