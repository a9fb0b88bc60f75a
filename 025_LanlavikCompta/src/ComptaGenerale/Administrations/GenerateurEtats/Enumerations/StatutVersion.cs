namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Statut d'une version d'état ou de forme du générateur d'états.
    /// </summary>
    public enum StatutVersion
    {
        Brouillon,
        EnCours,
        EnTest,
        EnProduction,
        ProductionEnCours,
        Archivee,
        Validee,
        EnConstruction,
        Creation,
        Activation,
        Officielle,
        Publie,
        Travaux
    }
}
