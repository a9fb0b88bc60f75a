namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Lieu d'exécution d'un scénario.
    /// </summary>
    public enum LieuExecutionScenario
    {
        Client,
        Prestataire,
        Tous
    }
}
