namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Type technique d'une variable du dictionnaire.
    /// </summary>
    public enum TypeTechniqueVariable
    {
        TypeTechniqueVariable_ALPHANUM,
        TypeTechniqueVariable_REEL,
        Chaine,
        Logique,
        TypeTechniqueVariable_INT
    }
}
