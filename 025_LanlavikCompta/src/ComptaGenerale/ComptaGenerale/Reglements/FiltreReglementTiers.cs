using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Critères de sélection des échéances à régler des tiers
    /// </summary>
    [DataContract]
    public class FiltreReglementTiers
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Type de tiers (clients ou fournisseurs). </summary>
        [DataMember]
        public ReglementTypeTiers TypeTiersCible { get; set; }

        /// <summary> Date de début des mouvements. </summary>
        [DataMember]
        public DateTime DateDebutMouvement { get; set; }

        /// <summary> Date de fin des mouvements. </summary>
        [DataMember]
        public DateTime DateFinMouvement { get; set; }

        /// <summary> Date de début des échéances. </summary>
        [DataMember]
        public DateTime DateDebutEcheance { get; set; }

        /// <summary> Date de fin des échéances. </summary>
        [DataMember]
        public DateTime DateFinEcheance { get; set; }

        /// <summary> Premier compte. </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary> Dernier compte. </summary>
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary> Codes des journaux. </summary>
        [DataMember]
        public List<string> ListeJournaux { get; set; }

        /// <summary> Type de règlement. </summary>
        [DataMember]
        public TypeReglement TypeReglement { get; set; }

        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid? ModeReglementId { get; set; }

        /// <summary> Compte de règlement. </summary>
        [DataMember]
        public Guid? CompteReglementId { get; set; }

        /// <summary> Echéances sans compte de règlement. </summary>
        [DataMember]
        public bool EcheanceSansCompteReglement { get; set; }
    }
}
