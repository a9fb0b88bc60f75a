namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Niveau de contenu chargé pour un programme de travail.
    /// </summary>
    public enum NiveauContenuProgTravail
    {
        Aucun,
        Infos,
        InfosAvecListeCyclesEtFeuilles,
        Domaine,
        Standard,
        ToutVersionDateModif
    }
}
