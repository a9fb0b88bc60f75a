/*
 * Line-level settlement data contract: optional start and end dates, a nullable MontantNet, and
 * lists of tax entries, allowances and charges for the line.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedReglementCommercial
    {
        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }

        [DataMember]
        public decimal? MontantNet { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedTVA> TVA { get; set; }

        /// <summary>
        /// Each element is a FacturXParamsExtendedRemise with amount, optional reason code and
        /// free-text reason.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedRemise> Remises { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedCharge> Charges { get; set; }
    }
}
