namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// ExportDateRenseignee
    /// </summary>
    public enum ExportDateRenseignee
    {
        Aucune,
        Debut,
        Fin
    }
}
