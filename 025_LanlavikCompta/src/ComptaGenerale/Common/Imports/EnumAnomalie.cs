namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
    /// <summary>
    /// Gravité d'une anomalie d'import.
    /// </summary>
    public enum EnumAnomalie
    {
        Avertissement,
        Erreur,
        None
    }
}
