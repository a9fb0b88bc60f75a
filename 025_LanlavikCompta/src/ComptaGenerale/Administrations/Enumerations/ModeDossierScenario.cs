namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Dossiers visés par un scénario.
    /// </summary>
    public enum ModeDossierScenario
    {
        Dossier,
        Etalon,
        Tous,
        DossierCourant
    }
}
