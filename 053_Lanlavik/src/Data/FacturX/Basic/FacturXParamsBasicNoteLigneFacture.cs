using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Note de la ligne de facture.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicNoteLigneFacture
    {
        /// <summary>
        /// Informations libres sur la ligne de facture.
        /// Code valeur (F),(FX),(X) - Format (an..3000) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string NoteLigneFacture { get; set; }
    }
}
