using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    /// <summary>
    /// Classe contenant les propriétés d'une rubrique de TVA
    /// </summary>
    [DataContract]
    public class CtrlTVARubrique
    {
        /// <summary>
        /// Id de la rubrique
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Code de la rubrique
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// Code interne de la rubrique
        /// </summary>
        [DataMember]
        public string CodeInterne { get; set; }
        /// <summary>
        /// Indicateur d'activation de la rubrique
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }
        /// <summary>
        /// Libellé de la rubrique
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Ordre d'affichage de la ligne
        /// </summary>
        [DataMember]
        public int? Ordre { get; set; }
        /// <summary>
        /// Indicateur d'affichage ou non de la TVA encaissement
        /// </summary>
        [DataMember]
        public bool AutoriseAffichageTVAEncais { get; set; }
        /// <summary>
        /// Liste des lignes de la rubrique
        /// </summary>
        [DataMember]
        public List<CtrlTVALigne> ListeCtrlTVALigne { get; set; }
    }
}
