namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Mode d'exécution d'un scénario d'actualisation.
    /// </summary>
    public enum ModeExecutionScenario
    {
        DeclencheOuvertureDossier,
        RecurrentPlanifie,
        Automatique,
        AutoPostNuit,
        Default,
        Harmonisation,
        Manuel
    }
}
