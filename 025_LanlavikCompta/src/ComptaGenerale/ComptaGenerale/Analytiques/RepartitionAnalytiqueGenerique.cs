using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Répartition analytique d'une entité (désignée par sa provenance et son identifiant).
    /// </summary>
    [DataContract]
    public class RepartitionAnalytiqueGenerique
    {
        /// <summary> Dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Identifiant de l'entité répartie. </summary>
        [DataMember]
        public Guid EntiteId { get; set; }

        /// <summary> Provenance (type de l'entité répartie). </summary>
        [DataMember]
        public ProvenanceRepartitionAnalytique Provenance { get; set; }

        /// <summary> Lignes d'affectation analytique. </summary>
        [DataMember]
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytique { get; set; }
    }
}
