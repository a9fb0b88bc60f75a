namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
    /// <summary>
    /// Mode de report des informations juridiques.
    /// </summary>
    public enum ModeReportInfosJuridiques
    {
        Apres,
        Avant,
        FicheTiersDossier,
        Reporter
    }
}
