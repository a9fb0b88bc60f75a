namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumération ModeCalculCptBalance (valeurs nommées par le code).
    /// </summary>
    public enum ModeCalculCptBalance
    {
        CalculTousMouvements,
        Gestion,
        CalculMouvmentSansTVA,
        CalculPeriodesComptablesAutorisees,
        Comptable,
        ComptableCalcul_Prov,
        Etat,
        Fiscal,
        FiscalGestion,
        Gestion_Prov
    }
}
