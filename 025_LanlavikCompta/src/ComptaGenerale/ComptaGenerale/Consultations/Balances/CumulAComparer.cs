using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Liste des informations des cumuls a comparer entre deux recalculs de consultation.
    /// </summary>
    [MessageContract()]
    public class CumulAComparer
    {
        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        [MessageHeader()]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Optionnel, si pas renseigne non comptabilise dans le calcul.
        /// </summary>
        [MessageHeader()]
        public Nullable<decimal> CumulCreditFiscal { get; set; }

        /// <summary>
        /// Optionnel, si pas renseigne non comptabilise dans le calcul.
        /// </summary>
        [MessageHeader()]
        public Nullable<decimal> CumulCreditGestion { get; set; }

        /// <summary>
        /// Optionnel, si pas renseigne non comptabilise dans le calcul.
        /// </summary>
        [MessageHeader()]
        public Nullable<decimal> CumulDebitFiscal { get; set; }

        /// <summary>
        /// Optionnel, si pas renseigne non comptabilise dans le calcul.
        /// </summary>
        [MessageHeader()]
        public Nullable<decimal> CumulDebitGestion { get; set; }

        /// <summary>
        /// Optionnel, si pas renseigne non comptabilise dans le calcul.
        /// </summary>
        [MessageHeader()]
        public Nullable<decimal> SoldeCreditP { get; set; }

        /// <summary>
        /// Optionnel, si pas renseigne non comptabilise dans le calcul.
        /// </summary>
        [MessageHeader()]
        public Nullable<decimal> SoldeDebitP { get; set; }

        #endregion
    }
}
