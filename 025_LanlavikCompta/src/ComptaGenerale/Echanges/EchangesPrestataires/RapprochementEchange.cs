/*
 * Data contracts for pointage exchanges: RapprochementEchange pairs a Rapprochement with the ids
 * of movements to unpoint, MouvementPointeEchangesPrest describes one pointed movement and where
 * its entry sits in a COFTW file, and IdFonctionnelEcriture identifies an entry by a five-part
 * key.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    [DataContract]
    public class RapprochementEchange
    {
        [DataMember]
        public Rapprochement Rapprochement { get; set; }        
        [DataMember]
        public List<Guid> ListeMvtIdDepointage { get; set; }
    }


    [DataContract]
    public class MouvementPointeEchangesPrest
    {
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid CompteId { get; set; }
        [DataMember]
        public DateTime? DateDeclaration { get; set; }
        [DataMember]
        public DateTime? DatePointage { get; set; }
        [DataMember]
        public Boolean EstCodeTVAPresent { get; set; }
        /// <summary>
        /// Id alone is the key of a pointed movement; the other members are plain data.
        /// </summary>
        [DataMember][Key]
        public Guid Id { get; set; }
        [DataMember]
        public Parametrages.PositionElementDansFichierCOFTW PositionEcriture { get; set; }
    }
    /// <summary>
    /// Not a data contract; its five [Key] members form a composite key made of the same parts as
    /// the entry fields flagged as identifiers in EchangeCOFTWPointage.
    /// </summary>
    public class IdFonctionnelEcriture
    {   
        [Key]        
        public string SiteCreation { get; set; }
        [Key]
        public string CollaCreation { get; set; }
        [Key]
        public Int32 NoOrdre { get; set; }        
        /// <summary>
        /// The creation date is nullable even though it is part of the key.
        /// </summary>
        [Key]
        public DateTime? DateCreation { get; set; }
        [Key]
        public ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture Provenance { get; set; }
    }
}
