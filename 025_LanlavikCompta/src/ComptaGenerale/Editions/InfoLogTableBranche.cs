using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// InfoLogTableBranche
    /// </summary>
    [DataContract]
    public class InfoLogTableBranche
    {
        /// <summary>
        /// Propriété Domaine Id
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Propriété DossierId
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Propriété DtCreation
        /// </summary>
        [DataMember]
        public DateTime DtCreation { get; set; }

        /// <summary>
        /// Propriété EditionId
        /// </summary>
        [DataMember]
        public Guid EditionId { get; set; }

        /// <summary>
        /// Propriété NomTable
        /// </summary>
        [DataMember]
        public string NomTable { get; set; }

        /// <summary>
        /// Propriété Utilisateur
        /// </summary>
        [DataMember]
        public Guid Utilisateur { get; set; }
    }
}
