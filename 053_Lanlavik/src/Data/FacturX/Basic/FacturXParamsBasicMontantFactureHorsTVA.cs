using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Montant de la facture charges et remises hors TVA.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicMontantFactureHorsTVA
    {
        /// <summary>
        /// Montant total de la facture, charges et remises HT hors TVA. Le montant est inscrit sans
        /// indication du signe s’il est positif, avec le signe - s’il est négatif.
        /// Code valeur (F),(FX),(X) - Format (n16,3) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? MontantFactureHorsTVA { get; set; }
    }
}
