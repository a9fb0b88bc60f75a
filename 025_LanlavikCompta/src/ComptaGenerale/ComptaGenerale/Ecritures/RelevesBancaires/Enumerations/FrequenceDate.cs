namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// FrequenceDate
    /// </summary>
    public enum FrequenceDate
    {
        Annuel,
        Journalier,
        Mensuel
    }
}
