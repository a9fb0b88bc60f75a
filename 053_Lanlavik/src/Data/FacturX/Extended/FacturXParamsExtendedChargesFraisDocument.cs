using System;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Information concernant une charge de type frais non liés au produit et TTC du document.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedChargesFraisDocument
    {
        /// <summary>
        /// Pourcentage de taxe TVA de la charge de type frais.
        /// Code valeur (F),(FX),(X) - Format (n..4,2) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }
        /// <summary>
        /// Base imposable de taxe TVA de la charge de type frais.
        /// Code valeur (F),(FX),(X) - Format (n..17,3) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? Assiette { get; set; }
        /// <summary>
        /// Montant de la charge de type frais. Si la charge est déductible de la TVA,
        /// l’information est à indiquer dans TD1.4
        /// Code valeur (F),(FX),(X) - Format (n..17,2) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }
        /// <summary>
        /// Code normalisé motif de la charge.
        /// Code valeur (F),(FX),(X) - Format (an..4) - Type de Zone : Élémentaire à usage unique - Liste de valeurs pour CodeMotifCharge
        /// </summary>
        [DataMember]
        public MotifsCharge? CodeMotifCharge { get; set; }
        /// <summary>
        /// Texte libre explicitant le motif de la charge.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string MotifCharge { get; set; }
        /// <summary>
        /// Valeur codée de la taxe (TVA).
        /// </summary>
        [DataMember]
        public CategoriesTVA? CodeTypeTVACategorie { get; set; }
        /// <summary>
        /// Taux de TVA appliqué à la facture
        /// Code valeur (F),(FX),(X) - Format (n..19,4) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }
    }
}
