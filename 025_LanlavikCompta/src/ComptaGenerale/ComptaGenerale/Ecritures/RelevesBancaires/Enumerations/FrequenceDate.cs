namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// Enumération FrequenceDate (valeurs nommées par le code).
    /// </summary>
    public enum FrequenceDate
    {
        Annuel,
        Journalier,
        Mensuel
    }
}
