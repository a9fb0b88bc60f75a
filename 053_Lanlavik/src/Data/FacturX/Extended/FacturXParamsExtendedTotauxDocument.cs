/*
 * Document totals data contract: nullable sums of line net amounts, document charges and document
 * allowances, MontantPaye and ResteAPayer, plus lists of amounts before tax, tax amounts and
 * amounts with tax.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedTotauxDocument
    {
        [DataMember]
        public decimal? SommeMontantNetLignesFacture { get; set; }

        [DataMember]
        public decimal? SommeChargesFraisDocument { get; set; }

        [DataMember]
        public decimal? SommeRemisesDocument { get; set; }

        /// <summary>
        /// Amounts are lists, so several entries can be carried at once.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedMontantFactureHorsTVA> MontantsFactureHorsTVA { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedMontantTVA> MontantsTVA { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedMontantFactureAvecTVADeviseComptabilisation> MontantsFactureAvecTVADeviseComptabilisation { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedMontantFactureAvecTVA> MontantFactureAvecTVA { get; set; }

        /// <summary>
        /// Nullable decimals here must be unwrapped before ToAmountType, which takes a non-nullable
        /// decimal.
        /// </summary>
        [DataMember]
        public decimal? MontantPaye { get; set; }

        [DataMember]
        public decimal? ResteAPayer { get; set; }
    }
}
