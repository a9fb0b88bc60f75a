namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumération ModeCalculFiscalGestion (valeurs nommées par le code).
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
