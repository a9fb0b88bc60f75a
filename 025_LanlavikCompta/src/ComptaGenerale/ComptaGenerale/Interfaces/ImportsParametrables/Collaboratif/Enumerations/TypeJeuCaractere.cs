namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// TypeJeuCaractere
    /// </summary>
    public enum TypeJeuCaractere
    {
        UTF_8,
        ANSI,
        ANSI_1252,
        Ascii
    }
}
