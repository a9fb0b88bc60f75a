/*
 * Describes one refund against a credit note: the note and the company third party, the date, the
 * amount and its currency code, the bank account as text, an optional payment mode and a
 * cancellation flag.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    [DataContract]
    public class OperationAvoirRemboursement
    {
        [DataMember]
        public Guid OperationAvoirId { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public decimal Montant { get; set; }
        [DataMember]
        public string DeviseId { get; set; }
        [DataMember]
        public Guid AvoirId { get; set; }
        [DataMember]
        public string CompteBanque { get; set; }
        /// <summary>
        /// Nullable, so a refund can be recorded without any payment mode.
        /// </summary>
        [DataMember]
        public Guid? ModeReglementId { get; set; }
        [DataMember]
        public bool EstAnnulation { get; set; }
        [DataMember]
        public Guid EntrepriseTiersId { get; set; }
    }
}
