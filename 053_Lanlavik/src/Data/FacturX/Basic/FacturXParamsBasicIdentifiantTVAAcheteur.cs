using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Identification de l’acheteur à la TVA, le cas échéant.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicIdentifiantTVAAcheteur
    {
        /// <summary>
        /// Identification de l’acheteur à la TVA, le cas échéant.
        /// Code valeur (X) - Format (an..35) - Type de Zone : Code fonctionnel
        /// </summary>
        [DataMember]
        public string Identification { get; set; }
    }
}
