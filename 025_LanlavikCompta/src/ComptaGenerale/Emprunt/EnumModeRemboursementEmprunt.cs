/*
 * Repayment modes of a loan, numbered 0 to 12 implicitly in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumModeRemboursementEmprunt (valeurs nommées par le code).
    /// </summary>
    public enum EnumModeRemboursementEmprunt
    {
        /// <summary>
        /// Holds 0, so a new CriteresRemboursementEmprunt, whose ModeRemboursement is not nullable,
        /// starts here.
        /// </summary>
        ECHEANCE_CONSTANTE,
        Global,
        Forfaitaire,
        Normal,
        Attente,
        COMPTE_ATTENTE,
        Classique,
        Constant,
        Decompose,
        PaiementEcheanceImmediat,
        ParSituation,
        Postpaye,
        VirementApresEcheanceParDefaut
    }
}
