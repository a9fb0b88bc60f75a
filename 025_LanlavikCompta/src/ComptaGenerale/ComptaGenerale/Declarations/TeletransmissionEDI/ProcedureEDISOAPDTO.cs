namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Procédure d'une télétransmission EDI, telle qu'envoyée au service de dépôt.
    /// </summary>
    public enum ProcedureEDISOAPDTO
    {
        LiasseFiscale
    }
}
