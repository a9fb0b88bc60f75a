namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// ModeCalculFiscalGestion
    /// </summary>
    public enum ModeCalculFiscalGestion
    {
        Gestion,
        Fiscal,
        Comptable_Fiscalité,
        Aucun,
        FiscalEtGestion
    }
}
