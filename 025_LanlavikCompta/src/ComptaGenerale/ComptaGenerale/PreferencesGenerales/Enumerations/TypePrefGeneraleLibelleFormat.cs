namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations
{
    /// <summary>
    /// Enumération TypePrefGeneraleLibelleFormat (valeurs nommées par le code).
    /// </summary>
    public enum TypePrefGeneraleLibelleFormat
    {
        Libelle,
        PremiereMajuscule,
        AminusculeUnMajus,
        Majuscule,
        Minuscule,
        Unknown
    }
}
