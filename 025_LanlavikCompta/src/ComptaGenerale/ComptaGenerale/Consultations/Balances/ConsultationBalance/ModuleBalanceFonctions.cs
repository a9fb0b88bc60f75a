namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// ModuleBalanceFonctions
    /// </summary>
    public enum ModuleBalanceFonctions
    {
        Gestion,
        Montants,
        Quantites,
        Variations
    }
}
