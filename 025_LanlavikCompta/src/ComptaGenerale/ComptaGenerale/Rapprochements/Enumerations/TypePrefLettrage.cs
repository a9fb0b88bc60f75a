/*
 * Lettering preference identifiers with no explicit values, so each takes its declaration position
 * from zero.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// Identifiant d'une préférence de lettrage.
    /// </summary>
    public enum TypePrefLettrage
    {
        EcartsDevise,
        ToleranceMaximum,
        ActiverLettrAutoEcartChange,
        AutoriserEcritureGestCom,
        CompteEcartReglementCredit,
        CompteEcartReglementDebit,
        CptEcartChangeCredit,
        CptEcartChangeDebit,
        JournalEcritureEcart,
        LettrAvantEnvoiPrest,
        MontantEcartReglementAuto,
        MontantEcartReglementManuel,
        /// <summary>
        /// Thirteenth member, so its value is 12; inserting a member above it shifts the value.
        /// </summary>
        ToleranceMaximumEcarts
    }
}
