namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// TypeFormatReleveBancaire
    /// </summary>
    public enum TypeFormatReleveBancaire
    {
        Cfonb,
        DetailCour,
        AfbGaming,
        AfbInge,
        AfbLcl,
        AucunFormat,
        CPRO,
        CRAF,
        CREO,
        CRIF,
        CrifConnexisPaybox,
        DeprecatedBan,
        DetailAnc,
        FormatLWB,
        FormatXml,
        Ofx,
        Platform,
        QuantUM,
        SEPA
    }
}
