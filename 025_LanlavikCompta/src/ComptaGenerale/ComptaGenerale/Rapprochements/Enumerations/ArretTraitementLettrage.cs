namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// Enumération ArretTraitementLettrage (valeurs nommées par le code).
    /// </summary>
    public enum ArretTraitementLettrage
    {
        TempsMaxAtteint,
        FinMethode,
        AttenteConfirmation,
        CompteEquilibreVolumineux,
        LimiteTempsAtteinte,
        PropositionLettrage,
        TraitementTermine
    }
}
