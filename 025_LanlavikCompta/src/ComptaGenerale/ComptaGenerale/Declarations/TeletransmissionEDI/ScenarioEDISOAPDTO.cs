namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Scénario d'une télétransmission EDI, tel qu'envoyé au service de dépôt.
    /// </summary>
    public enum ScenarioEDISOAPDTO
    {
        Teledeclaration,
        TransmissionAExpert,
        TransmissionOGAVersGIE,
        TransmissionEntreprise
    }
}
