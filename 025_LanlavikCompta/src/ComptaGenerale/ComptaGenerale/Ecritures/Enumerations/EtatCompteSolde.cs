namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatCompteSolde (valeurs nommées par le code).
    /// </summary>
    public enum EtatCompteSolde
    {
        Aucun,
        CentralementCrediteur,
        CentralementDebiteur,
        Tous
    }
}
