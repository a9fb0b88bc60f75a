/*
 * Data contract grouping payment, tax and totals data around one IdentifiantBancaireCreancier and
 * ReferencePaiement. It has two nullable currency codes, a beneficiary, payment instructions and a
 * billing period. Lists hold tax breakdowns, document-level allowances and charges, payment terms
 * and buyer accounting references, and there are document totals and a prior-invoice reference.
 * Every member is optional and each list may be null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedPrelevement
    {
        [DataMember]
        public string IdentifiantBancaireCreancier { get; set; }

        [DataMember]
        public string ReferencePaiement { get; set; }

        /// <summary>
        /// CodeDeviseTVA and CodeDeviseFacturation are separate nullable currencies, so tax amounts
        /// can be in a different currency from the invoice.
        /// </summary>
        [DataMember]
        public IdentifiantDevise? CodeDeviseTVA { get; set; }

        [DataMember]
        public IdentifiantDevise? CodeDeviseFacturation { get; set; }

        [DataMember]
        public FacturXParamsExtendedBeneficiaire Beneficiaire { get; set; }

        [DataMember]
        public FacturXParamsExtendedInstructionsPaiement InstructionsPaiement { get; set; }

        /// <summary>
        /// Each element carries its own rates and amounts; no cross-check against TotauxDocument
        /// happens in this class.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedVentilationTVA> VentilationsTVA { get; set; }

        [DataMember]
        public FacturXParamsExtendedPeriodeFacturation PeriodeFacturation { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedRemisesDocument> RemisesDocument { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedChargesFraisDocument> ChargesFraisDocument { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedConditionsPaiement> ConditionsPaiement { get; set; }

        [DataMember]
        public FacturXParamsExtendedTotauxDocument TotauxDocument { get; set; }

        /// <summary>
        /// Same reference type used on each FacturXParamsExtendedLigne, here at document level.
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedReferenceFactureAnterieure ReferenceFactureAnterieure { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedReferenceComptableAcheteur> ReferencesComptableAcheteur { get; set; }
    }
}
