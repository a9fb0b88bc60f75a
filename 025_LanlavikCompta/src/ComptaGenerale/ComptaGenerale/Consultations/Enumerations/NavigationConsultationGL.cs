namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// NavigationConsultationGL
    /// </summary>
    public enum NavigationConsultationGL
    {
        EcrituresGlSuiv,
        Previous,
        Suivant,
        Next,
        Precedent,
        CompteSuivant,
        EcrituresGlPrec,
        Fin,
        SuivantConnu,
        NextFalse,
        PremierCompte,
        PreviousFalse
    }
}
