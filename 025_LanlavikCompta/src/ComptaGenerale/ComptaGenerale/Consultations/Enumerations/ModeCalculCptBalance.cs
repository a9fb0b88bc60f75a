namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// ModeCalculCptBalance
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
