using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// entité  porté par les FI_RGLE. Elle est sérialisée en xml, le xml est enregistré en base en tant que CLOB
    /// </summary>
    [Serializable]
    [DataContract]
    public class RegleVisa
    {
        #region Propriétés persistées
        /// <summary>
        /// l'Id de ce DTO est l'ID de la donnée définition de type règle associée
        /// </summary>
        [Data.Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// la formule utilisateur associée à la donnée
        /// </summary>
        [DataMember]
        public Noeud Formule { get; set; }

        /// <summary>
        /// Indique si le visa est posé via les écrans de visa ou s'il est calculé
        /// </summary>
        [DataMember]
        public bool EstVisaManuel { get; set; }
        #endregion
    }
}
