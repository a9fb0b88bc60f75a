namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// ConsultationMvtFonctionnalite
    /// </summary>
    public enum ConsultationMvtFonctionnalite
    {
        GrandLivre,
        FuseauxDynamiqueV2,
        Consultation,
        ConsultationRechercheEcriture,
        Journal,
        Journaux,
        MvtNonLettre,
        RechercheEcriture
    }
}
