namespace Lanlavik.CFGIP.General.Production.Reglements.SEPA
{
    /// <summary>
    /// Virement SEPA vers le compte bancaire d'un tiers
    /// </summary>
    public class Virement
    {
        /// <summary>
        /// Référence de bout en bout
        /// </summary>
        public string RefBoutEnBout { get; set; }

        /// <summary>
        /// Référence de la transaction
        /// </summary>
        public string RefTransaction { get; set; }

        /// <summary>
        /// Nom du bénéficiaire
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Référence commerciale
        /// </summary>
        public string RefCommerciale { get; set; }

        /// <summary>
        /// BIC du compte du bénéficiaire
        /// </summary>
        public string BIC { get; set; }

        /// <summary>
        /// IBAN du compte du bénéficiaire
        /// </summary>
        public string IBAN { get; set; }

        /// <summary>
        /// Montant du virement
        /// </summary>
        public decimal MontantVirement { get; set; }
    }
}
