using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    /// <summary>
    /// Classe contenant les propriétés d'un l'onglet de déclaration de TVA
    /// </summary>
    [DataContract]
    public class CtrlTVAOnglet
    {
        /// <summary>
        /// Id de l'onglet
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Code de l'onglet
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// Libellé de l'onglet
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Ordre de l'onglet
        /// </summary>
        [DataMember]
        public int? Ordre { get; set; }
        /// <summary>
        /// Liste des rubriques rattachées à l'onglet
        /// </summary>
        [DataMember]
        public List<CtrlTVARubrique> ListeCtrlTVARubrique { get; set; }
    }
}
