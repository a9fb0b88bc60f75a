namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// ArretTraitementLettrage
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
