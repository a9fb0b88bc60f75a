using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information concernant les rabais et remises appliquées au prix unitaire de l’article.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicRabaisPrix
    {
        /// <summary>
        /// Montant du rabais unitaire appliqué au produit.
        /// Code valeur (A) - Format (n16,3) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public decimal? RabaisPrix { get; set; }
    }
}
