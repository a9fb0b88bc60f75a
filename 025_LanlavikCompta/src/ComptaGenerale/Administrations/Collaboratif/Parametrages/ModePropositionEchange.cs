namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>
    /// Mode de proposition d'un échange collaboratif.
    /// </summary>
    public enum ModePropositionEchange
    {
        Aucun,
        AucunePropositionSynchroEnvoi,
        AvecConfirmation,
        Deconseille,
        Propose,
        SansConfirmation,
        Non
    }
}
