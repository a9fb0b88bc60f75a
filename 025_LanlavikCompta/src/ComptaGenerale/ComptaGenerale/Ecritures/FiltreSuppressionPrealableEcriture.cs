using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Critères de sélection des écritures à supprimer préalablement (suppression d'écritures, échanges collaboratifs)
    /// </summary>
    [DataContract]
    public class FiltreSuppressionPrealableEcriture
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Exercice. </summary>
        [DataMember]
        public Guid Exercice1Id { get; set; }

        /// <summary> Date de début des écritures sur l'exercice. </summary>
        [DataMember]
        public DateTime? DateDebutFiltreExo1 { get; set; }

        /// <summary> Date de fin des écritures sur l'exercice. </summary>
        [DataMember]
        public DateTime? DateFinFiltreExo1 { get; set; }

        /// <summary> Date de début de création des écritures. </summary>
        [DataMember]
        public DateTime? DateDebutCreation { get; set; }

        /// <summary> Date de fin de création des écritures. </summary>
        [DataMember]
        public DateTime? DateFinCreation { get; set; }

        /// <summary> Journaux. </summary>
        [DataMember]
        public List<Guid> ListeJournalId { get; set; }

        /// <summary> Provenance des écritures à supprimer. </summary>
        [DataMember]
        public ProvenanceEcriture? Provenance { get; set; }

        /// <summary> Provenances exclues de la suppression. </summary>
        [DataMember]
        public List<ProvenanceEcriture> ListeProvenanceExclue { get; set; }
    }
}
