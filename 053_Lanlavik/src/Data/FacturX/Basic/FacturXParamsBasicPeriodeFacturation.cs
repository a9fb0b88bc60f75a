using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Periode de facturation)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicPeriodeFacturation
    {
        #region PROPRIETES


        /// <summary>
        /// Date de début de facturation
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }


        /// <summary>
        /// Date de fin de la facturation
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }
        #endregion
    }
}
