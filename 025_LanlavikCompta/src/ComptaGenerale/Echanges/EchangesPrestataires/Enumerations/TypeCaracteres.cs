namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Encodage des caractères d'un fichier d'échange.
    /// </summary>
    public enum TypeCaracteres
    {
        ANSI,
        CaracteresNonAccentues
    }
}
