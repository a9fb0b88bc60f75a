using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// entité  porté par les FI_RGLE. Elle est sérialisée en xml, le xml est enregistré en base en tant que CLOB
    /// </summary>
    [Serializable]
    [DataContract]
    public class Regle
    {
        #region Propriétés persistées
        /// <summary>
        /// l'Id de ce DTO est l'ID de la donnée définition de type règle associée
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// la formule utilisateur associée à la donnée
        /// </summary>
        [DataMember]
        public Noeud Formule { get; set; }
        #endregion
    }
}
