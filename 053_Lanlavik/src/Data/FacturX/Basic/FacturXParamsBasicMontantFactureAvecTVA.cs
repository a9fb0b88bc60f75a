using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Montant de la facture charges et taxes comprises.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicMontantFactureAvecTVA
    {
        /// <summary>
        /// Montant total de la facture charges et taxes TVA comprises. Il est augmenté du montant total
        /// de la TVA, c’est à dire MT-7.1 = MT-7 + MT-15
        /// Code valeur (F),(FX),(X) - Format (n16,3) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? MontantFactureAvecTVA { get; set; }
    }
}
