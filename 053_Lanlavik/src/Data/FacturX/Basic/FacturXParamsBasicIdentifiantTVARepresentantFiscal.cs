using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Numéro d’identification à la TVA du représentant fiscal du vendeur, si celui-ci s’applique
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicIdentifiantTVARepresentantFiscal
    {
        /// <summary>
        /// Identification du représentant fiscal du vendeur à la TVA, le cas échéant.
        /// Code valeur (X) - Format (an..35) - Type de Zone : Code fonctionnel
        /// </summary>
        [DataMember]
        public string Identification { get; set; }
    }
}
