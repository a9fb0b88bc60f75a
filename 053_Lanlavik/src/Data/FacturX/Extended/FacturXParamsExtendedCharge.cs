using System;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Information concernant une charge TTC du document.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedCharge
    {
        /// <summary>
        /// Montant de la charge TTC dans la devise de la facture
        /// Code valeur (F),(FX),(X) - Format (n..17,2) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? MontantCharge { get; set; }
        /// <summary>
        /// Code normalisé motif de la charge
        /// Code valeur (F),(FX),(X) - Format (an..4) -
        ///  Type de Zone : Élémentaire à usage unique -
        ///  Liste de valeurs pour CodeMotifCharge
        /// </summary>
        [DataMember]
        public MotifsCharge? CodeMotifCharge { get; set; }
        /// <summary>
        /// Texte libre explicitant le motifde la charge
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string MotifCharge { get; set; }
    }
}
