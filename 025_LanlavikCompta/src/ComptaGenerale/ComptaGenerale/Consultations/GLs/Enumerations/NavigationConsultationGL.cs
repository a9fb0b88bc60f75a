namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations
{
    /// <summary>
    /// Enumération NavigationConsultationGL (valeurs nommées par le code).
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
