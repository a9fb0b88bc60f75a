using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information concernant la remise de facturation HT appliquée au document.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicRemise
    {
        /// <summary>
        /// Montant de la remise dans la devise de la facture.
        /// Code valeur (F),(FX),(X) - Format (n..17,2) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public decimal? MontantRemise { get; set; }
        /// <summary>
        /// Code normalisé motif de la remise.
        /// Code valeur (F),(FX),(X) - Format (an..4) - Type de Zone : Élémentaire à usage unique - Liste de valeurs pour CodeMotifRemise
        /// </summary>
        [DataMember]
        public MotifsRemise? CodeMotifRemise { get; set; }
        /// <summary>
        ///  Texte libre explicitant le motif de la remise: Rabais, geste commercial, ou autre.
        ///  Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string MotifRemise { get; set; }
    }
}
