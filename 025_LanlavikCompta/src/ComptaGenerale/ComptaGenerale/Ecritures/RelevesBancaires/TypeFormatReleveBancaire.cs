/*
 * Lists the bank statement file formats an import can ask for, as held in
 * ImportManuelReleveBancaireUI.FormatReleveBancaire.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Enumération TypeFormatReleveBancaire (valeurs nommées par le code).
    /// </summary>
    public enum TypeFormatReleveBancaire
    {
        /// <summary>
        /// First member, so it is 0 and the value of any unset field of this type.
        /// </summary>
        Cfonb,
        DetailCour,
        AfbGaming,
        AfbInge,
        AfbLcl,
        /// <summary>
        /// Equals 5, not 0, so a default value means Cfonb and not this member.
        /// </summary>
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
