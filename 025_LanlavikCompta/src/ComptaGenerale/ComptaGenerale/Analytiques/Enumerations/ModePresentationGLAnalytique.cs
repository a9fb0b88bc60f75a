namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Enumération ModePresentationGLAnalytique (valeurs nommées par le code).
    /// </summary>
    public enum ModePresentationGLAnalytique
    {
        AvecAccesCreationComptabilites,
        ModeAJournal,
        ModeValise
    }
}
