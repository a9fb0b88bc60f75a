using System;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Information concernant les conditions de règlement.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedConditionsPaiement
    {
        /// <summary>
        /// Conditions de paiement des sommes dues.
        /// Code valeur (F),(FX),(X) - Format (an..140) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string ConditionsPaiement { get; set; }
        /// <summary>
        /// Date d'échéance du paiement.
        /// Code valeur (F),(FX),(X) - Format (n8) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }
        /// <summary>
        /// Référence associant le règlement à un mandat de recouvrement (SEPA=Identifiant Unique de Mandat)
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string IdentifiantReferenceMandat { get; set; }
    }
}
