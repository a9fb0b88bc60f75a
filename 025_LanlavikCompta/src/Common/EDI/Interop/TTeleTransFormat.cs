namespace Lanlavik.Compta.Common.EDI.Interop
{
    /// <summary>
    /// Format d'une télétransmission EDI.
    /// </summary>
    public enum TTeleTransFormat
    {
        Ofxv1,
        FormatEDI
    }
}
