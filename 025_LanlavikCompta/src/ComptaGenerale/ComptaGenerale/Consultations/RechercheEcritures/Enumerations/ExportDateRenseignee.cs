namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// Enumération ExportDateRenseignee (valeurs nommées par le code).
    /// </summary>
    public enum ExportDateRenseignee
    {
        Aucune,
        Debut,
        Fin
    }
}
