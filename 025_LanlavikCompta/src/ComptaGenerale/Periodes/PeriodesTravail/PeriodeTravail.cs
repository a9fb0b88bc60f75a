using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Période de travail.
    /// </summary>
    [DataContract]
    public class PeriodeTravail
    {
        /// <summary>
        /// Date de début.
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Id du domaine que référence la période de travail.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Dossier Id.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Si la période de travail est active ou pas.
        /// </summary>
        [DataMember]
        public bool EstActive { get; set; }

        /// <summary>
        /// Id de la période de travail.
        /// </summary>
        [DataMember][Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Id de la période que référence la période de travail.
        /// </summary>
        [DataMember]
        public Guid? PeriodeId { get; set; }

        /// <summary>
        /// Type de la période de travail.
        /// </summary>
        [DataMember]
        public TypePeriodeTravail TypePeriodeTravail { get; set; }
    }
}
