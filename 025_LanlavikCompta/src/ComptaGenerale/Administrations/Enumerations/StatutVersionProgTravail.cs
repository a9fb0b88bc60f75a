namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Statut d'une version de programme de travail ou de feuille de travail.
    /// </summary>
    public enum StatutVersionProgTravail
    {
        Developpement,
        Test,
        EnProduction,
        Diffuse,
        Deploye,
        ArchiveUtilisee,
        PasUtilisee,
        EnCoursApplication,
        AControler,
        AValider,
        AValiderEnGestion,
        ValideParCtrl,
        Selectionnee
    }
}
