/*
 * Print types for third-party payments, numbered implicitly from LettreCheque at 0.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Enumération TypeImpressionReglementTiers (valeurs nommées par le code).
    /// </summary>
    public enum TypeImpressionReglementTiers
    {
        LettreCheque,
        Traite,
        BilletAOrdre,
        CourrierAcc,
        LettreAccompagnement,
        LettreBilletOrdre,
        RecapEnTraitement,
        ResumeReglement,
        BordereauRemisesBilletOrdre,
        Cheque,
        /// <summary>
        /// Inconnu is 10, not 0, so a default value reads as LettreCheque.
        /// </summary>
        Inconnu,
        LettreTraite,
        Virement
    }
}
