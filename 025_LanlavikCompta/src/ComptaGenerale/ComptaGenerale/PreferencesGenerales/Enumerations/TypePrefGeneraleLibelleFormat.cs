namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations
{
    /// <summary>
    /// TypePrefGeneraleLibelleFormat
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
