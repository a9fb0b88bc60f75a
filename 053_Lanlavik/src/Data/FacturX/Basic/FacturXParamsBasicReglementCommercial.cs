using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Reglement Commercial)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicReglementCommercial
    {
        #region PROPRIETES


        /// <summary>
        /// Début de la période de facturation
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }


        /// <summary>
        /// Fin de la période de facturation
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }


        /// <summary>
        /// Montant net d'une ligne de contrôle comptable à une période donnée si l'ensemble du compte est réuni.
        /// </summary>
        [DataMember]
        public decimal? MontantNet { get; set; }


        /// <summary>
        /// TVA relative à la ligne du contrôle comptable pour une période donnée
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicTVA> TVA { get; set; }


        /// <summary>
        /// Remises pour une ligne de contrôle comptable pour une période donnée si l'ensemble du compte est réuni.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicRemise> Remises { get; set; }


        /// <summary>
        /// Charges pour la ligne de contrôle comptable pour une période donnée si l'ensemble du compte est réuni.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicCharge> Charges { get; set; }
        #endregion
    }
}
