namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations
{
    /// <summary>
    /// Enumération TypePrefGeneraleLibelleFormat (valeurs nommées par le code). Les formats vont de Libelle à
    /// PremiereMajuscule, la plus haute valeur ; Unknown est hors de cet intervalle.
    /// </summary>
    public enum TypePrefGeneraleLibelleFormat
    {
        Unknown = -1,
        Libelle,
        Majuscule,
        Minuscule,
        AminusculeUnMajus,
        PremiereMajuscule
    }
}
