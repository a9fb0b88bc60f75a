using System;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Détail du code normalisé correspondant aux différentsmoyens de paiement
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedCodeTypeMoyenPaiement
    {
        /// <summary>
        /// Code normalisé relatif aux différentsmoyens de paiement
        /// Code valeur (F),(FX),(X) - Format (an..3) - Type de Zone : Groupement de données de types différents
        /// </summary>
        [DataMember]
        public TypesPaiement? CodeTypeMoyenPaiement { get; set; }
    }
}
