namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
    /// <summary>
    /// Enumération TypeDestinataireEDI (valeurs nommées par le code).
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
