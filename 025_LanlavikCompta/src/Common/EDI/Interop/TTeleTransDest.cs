namespace Lanlavik.Compta.Common.EDI.Interop
{
    /// <summary>
    /// Type du destinataire d'une télétransmission EDI.
    /// </summary>
    public enum TTeleTransDest
    {
        Dgfip,
        Client
    }
}
