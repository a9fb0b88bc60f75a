namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Environnement cible d'une télétransmission EDI, tel qu'envoyé au service de dépôt.
    /// </summary>
    public enum EnvironnementCibleEDISOAPDTO
    {
        EmtechTest,
        EmtechReception,
        TDFCTest,
        TDFCPreproduction,
        TDFCProduction
    }
}
