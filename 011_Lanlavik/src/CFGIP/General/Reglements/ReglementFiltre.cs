using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Critères de recherche des règlements
    /// </summary>
    [DataContract]
    public class ReglementFiltre
    {
        /// <summary>
        /// Id des règlements recherchés
        /// </summary>
        [DataMember]
        public List<Guid> ListeId { get; set; }

        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Id du mode de règlement
        /// </summary>
        [DataMember]
        public Guid? ModeReglementId { get; set; }

        /// <summary>
        /// Id du bordereau
        /// </summary>
        [DataMember]
        public Guid? BordereauId { get; set; }

        /// <summary>
        /// Numéro du règlement
        /// </summary>
        [DataMember]
        public int? Numero { get; set; }

        /// <summary>
        /// Rattachement des règlements à un bordereau
        /// </summary>
        [DataMember]
        public ReglementEtBordereauFiltre ReglementEtBordereauFiltre { get; set; }

        /// <summary>
        /// Partie du libellé du tiers payeur
        /// </summary>
        [DataMember]
        public string LibelleTiersPayeurContient { get; set; }

        /// <summary>
        /// Etat comptabilisé des règlements
        /// </summary>
        [DataMember]
        public ReglementEtatComptabiliseFiltre ReglementEtatComptabilise { get; set; }

        /// <summary>
        /// Id de l'entreprise
        /// </summary>
        [DataMember]
        public Guid? EntrepriseId { get; set; }
    }
}
