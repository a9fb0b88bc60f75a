namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Sens de saisie proposé pour un compte.
    /// </summary>
    public enum SensSaisieCpt
    {
        Credit,
        Debit,
        Aucun,
        Auto
    }
}
