namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// Enumération ExportDeviseMvt (valeurs nommées par le code).
    /// </summary>
    public enum ExportDeviseMvt
    {
        Filtre
    }
}
