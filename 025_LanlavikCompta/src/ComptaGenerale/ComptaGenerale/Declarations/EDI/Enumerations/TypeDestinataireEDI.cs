namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
    /// <summary>
    /// TypeDestinataireEDI
    /// </summary>
    public enum TypeDestinataireEDI
    {
        Banque,
        CGA,
        Impot,
        DestinataireEDN,
        Autre,
        DGFIP,
        OGA
    }
}
