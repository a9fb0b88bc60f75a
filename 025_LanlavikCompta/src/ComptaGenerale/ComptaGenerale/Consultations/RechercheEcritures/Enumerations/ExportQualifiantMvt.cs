namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// Filtre de l'export des mouvements sur leur qualifiant : aucun filtre, mouvements sans qualifiant, liste de qualifiants.
    /// </summary>
    public enum ExportQualifiantMvt
    {
        Aucun,
        PasdeQualifiant,
        ListeQualifiantMvt
    }
}
