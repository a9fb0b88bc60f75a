using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Search criteria for entries; DataMember without Name, so here the property names themselves
    /// are the wire names and renaming one changes the contract.
    /// </summary>
    [DataContract]
    public class FiltreEcriture
    {
        /// <summary>
        /// Not nullable, so an unset value is Guid.Empty rather than null.
        /// </summary>
        [DataMember]
        public Guid  DossierId { get; set; }

        // Retourne les écritures du journal
        [DataMember]
        public Guid? JournalId { get; set; }

        // Retourne une liste limitée aux NbDernieresEcritures écritures
        [DataMember]
        public int? NbDernieresEcritures { get; set; }

        //Retourne les écritures d'une période
        [DataMember]
        public Guid? PeriodeId{ get; set; }

        //Retourne les écritures d'un exercice
        [DataMember]
        public Guid? ExerciceId { get; set; }

        // Retourne l'écriture de cet id
        [DataMember]
        public Guid? EcritureId { get; set; }

        // Retourne les écritures avec ce masque de saisie
        [DataMember]
        public MasqueSaisieEcriture? MasqueSaisieEcriture { get; set; }

        // Retourne les écritures avec cette provenance
        [DataMember]
        public ProvenanceEcriture? ProvenanceEcriture { get; set; }

        // Retourne les écritures n'ayant pas ces provenances
        [DataMember]
        public List<ProvenanceEcriture> ListeProvenanceEcriAExclure { get; set; }

        // Retourne les écritures dans les journaux de ce type
        [DataMember]
        public List<TypeJournal> ListeTypeJournal { get; set; }

        // Exclure les écritures mensuelles des résultats de la recherche 
        [DataMember]
        public bool ExclureEcritureMensuelle { get; set; }

        // Retourne les écritures créées sur ce site, null => pas de filtrage
        [DataMember]
        public string SiteCreation { get; set; }

        // Ne pas renseigner si recherche par période/exercice
        [DataMember]
        public DateTime? DtPieceMin{ get; set; }

        // Ne pas renseigner si recherche par période/exercice
        [DataMember]
        public DateTime? DtPieceMax { get; set; }
    }
}
