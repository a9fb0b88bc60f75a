namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Sens d'un montant
    /// </summary>
    public enum SensMontantV1
    {
        Debit,
        Credit
    }
}
