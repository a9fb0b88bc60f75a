namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération TypeJeuCaractere (valeurs nommées par le code).
    /// </summary>
    public enum TypeJeuCaractere
    {
        UTF_8,
        ANSI,
        ANSI_1252,
        Ascii
    }
}
