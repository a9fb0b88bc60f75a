using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Trace d'une écriture supprimée, repérée par son identifiant fonctionnel
    /// </summary>
    [DataContract]
    public class EcritureSupprimee
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Période de l'écriture. </summary>
        [DataMember]
        public Guid? PeriodeId { get; set; }

        /// <summary> Site de création. </summary>
        [DataMember]
        public string SiteCreation { get; set; }

        /// <summary> Collaborateur de création. </summary>
        [DataMember]
        public string CollaCreation { get; set; }

        /// <summary> Numéro d'ordre. </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary> Date de création. </summary>
        [DataMember]
        public DateTime DtCreation { get; set; }

        /// <summary> Provenance de l'écriture. </summary>
        [DataMember]
        public ProvenanceEcriture ProvenanceEcriture { get; set; }

        /// <summary> Date de suppression. </summary>
        [DataMember]
        public DateTime DtSuppression { get; set; }
    }
}
