namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatCompteSolde
    /// </summary>
    public enum EtatCompteSolde
    {
        Aucun,
        CentralementCrediteur,
        CentralementDebiteur,
        Tous
    }
}
