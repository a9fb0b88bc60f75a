namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Enumération ModuleBalanceFonctions (valeurs nommées par le code).
    /// </summary>
    public enum ModuleBalanceFonctions
    {
        Gestion,
        Montants,
        Quantites,
        Variations
    }
}
