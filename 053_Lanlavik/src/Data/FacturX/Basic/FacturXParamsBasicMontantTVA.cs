using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Montant total de la TVA de la facture, ou le cas échéant le montant total de la TVA calculé en tout état de cause.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicMontantTVA
    {
        /// <summary>
        /// Montant total de la TVA de la facture, ou le cas échéant le montant total de la TVA calculé en tout état de cause.
        /// Code valeur (A) - Format (n16,3) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }
        /// <summary>
        /// Code normalisé pour les devises.
        /// Voir ISO 4217
        /// Code valeur (F),(FX),(X) - Format (an3) - Type de Zone : Code normalisé - Liste de valeurs pour DeviseTVA
        /// </summary>
        [DataMember]
        public IdentifiantDevise? DeviseTVA { get; set; }
    }
}
