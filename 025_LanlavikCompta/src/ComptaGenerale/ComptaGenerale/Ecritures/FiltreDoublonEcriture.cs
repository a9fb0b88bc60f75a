using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Critères de recherche des écritures en doublon d'un dossier
    /// </summary>
    [DataContract]
    public class FiltreDoublonEcriture
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Date de début de l'exercice. </summary>
        [DataMember]
        public DateTime? ExerciceDateDebut { get; set; }

        /// <summary> Date de fin de l'exercice. </summary>
        [DataMember]
        public DateTime? ExerciceDateFin { get; set; }

        /// <summary> La recherche porte sur un seul exercice. </summary>
        [DataMember]
        public bool? EstFiltreSurUnSeulExercice { get; set; }

        /// <summary> Date de début de la recherche. </summary>
        [DataMember]
        public DateTime? FiltreDateDebut { get; set; }

        /// <summary> Date de fin de la recherche. </summary>
        [DataMember]
        public DateTime? FiltreDateFin { get; set; }

        /// <summary> Journaux. </summary>
        [DataMember]
        public List<Guid> ListeJournalId { get; set; }

        /// <summary> Provenance des écritures. </summary>
        [DataMember]
        public ProvenanceEcriture? Provenance { get; set; }

        /// <summary> Code du collaborateur. </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary> Le site de création fait partie des critères. </summary>
        [DataMember]
        public bool? EstIdentifiantSiteDansFiltre { get; set; }

        /// <summary> Le collaborateur fait partie des critères. </summary>
        [DataMember]
        public bool? EstIdentifiantCollaDansFiltre { get; set; }
    }
}
