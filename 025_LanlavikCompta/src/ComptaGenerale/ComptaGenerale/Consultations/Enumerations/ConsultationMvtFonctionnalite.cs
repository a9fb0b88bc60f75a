namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumération ConsultationMvtFonctionnalite (valeurs nommées par le code).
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
