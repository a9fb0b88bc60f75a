using System;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Informations relatives à la ventilation ligne sur ligne de la TVA et des montants HT et TTC de la facture.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedVentilationTVA
    {
        /// <summary>
        /// Montant total de la TVA de la ligne de la facture.
        /// Code valeur (A) - Format (n8,2) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }
        /// <summary>
        /// Motif de l’exonération même partielle de la TVA.
        /// Code valeur (F),(FX),(X) - Format (an..350) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string MotifExonerationTVA { get; set; }
        /// <summary>
        /// Montant hors taxe total de la ligne de la facture ou base d’imposition de la TVA de la ligne de la facture.
        /// Code valeur (A) - Format (n16,2) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? BaseImpositionTypeTVA { get; set; }
        /// <summary>
        /// Valeur codée de la taxe (TVA).
        /// Code valeur (X) - Format (an..350) - Type de Zone : Code fonctionnel - Liste de valeurs pour CodeTypeTVACategorie
        /// </summary>
        [DataMember]
        public CategoriesTVA? CodeTypeTVACategorie { get; set; }
        /// <summary>
        /// Motif d’exonération de la taxe codé.
        /// Code valeur (F),(FX),(X) - Format (an..4) - Type de Zone : Élémentaire à usage multiple - Liste de valeurs pour MotifExonerationTVACode
        /// </summary>
        [DataMember]
        public string MotifExonerationTVACode { get; set; }
        /// <summary>
        /// Date d’exigibilité de la TVA.
        /// Code valeur (F),(FX),(X) - Format (an..6) - Type de Zone : Code fonctionnel - Liste de valeurs pour DateExigibilite
        /// </summary>
        [DataMember]
        public DatesExigibilite? DateExigibilite { get; set; }
        /// <summary>
        /// Taux de TVA appliqué à la facture
        /// Code valeur (F),(FX),(X) - Format (n..19,4) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }
    }
}
