using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Pour chaque TVA
    /// Information concernant le montant taxable de référence pour la TVA dont le code de taxe est
    /// indiqué, ce montant est propre à une catégorie de taxe, catégorie et taux
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicTVA
    {
        /// <summary>
        /// Valeur codée de la taxe TVA.
        /// Code valeur (F),(FX),(X) - Format (an..3) - Type de Zone : Code fonctionnel - Liste de valeurs pour CodeTypeTVA
        /// </summary>
        [DataMember]
        public CategoriesTVA? CodeTypeTVA { get; set; }
        /// <summary>
        /// Taux de TVA appliqué à la facture
        /// Code valeur (F),(FX),(X) - Format (n..19,4) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }
    }
}
