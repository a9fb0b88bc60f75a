using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Quantité échangée)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicQuantiteEchangee
    {
        #region PROPRIETES


        /// <summary>
        /// Quantité facturée
        /// </summary>
        [DataMember]
        public decimal? QuantiteFacturee { get; set; }


        /// <summary>
        /// Unité de quantité insérée
        /// </summary>
        [DataMember]
        public UniteQuantite? UniteQuantiteFacturee { get; set; }
        #endregion
    }
}
