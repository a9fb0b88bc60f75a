using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Lien entre une écriture et un document associé.
    /// </summary>
    [DataContract]
    public class DocumentEcriture
    {
        /// <summary> Identifiant du domaine. </summary>
        [DataMember]
        public int? DomaineId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'écriture. </summary>
        [DataMember]
        public Guid EcritureId { get; set; }

        /// <summary> Identifiant du document. </summary>
        [DataMember]
        public Guid DocumentId { get; set; }
    }
}
