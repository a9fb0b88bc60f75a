using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Reference Facture Anterieure)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicReferenceFactureAnterieure
    {
        #region PROPRIETES


        /// <summary>
        /// Numero de la facture anterieure
        /// </summary>
        [DataMember]
        public string Numero { get; set; }


        /// <summary>
        /// Date d'emission de la facture anterieure
        /// </summary>
        [DataMember]
        public DateTime? DateEmission { get; set; }
        #endregion
    }
}
