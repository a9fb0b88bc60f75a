namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// ModePresentationGLAnalytique
    /// </summary>
    public enum ModePresentationGLAnalytique
    {
        AvecAccesCreationComptabilites,
        ModeAJournal,
        ModeValise
    }
}
