using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Référence comptable de l‘acheteur, attribuée selon les règles de l’entreprise
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicReferenceComptableAcheteur
    {
        /// <summary>
        /// Référence comptable de l‘acheteur, attribuée selon les règles de l’entreprise
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string ReferenceComptableAcheteur { get; set; }
    }
}
