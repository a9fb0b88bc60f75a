namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// ExportDeviseMvt
    /// </summary>
    public enum ExportDeviseMvt
    {
        Filtre
    }
}
