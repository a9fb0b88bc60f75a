/*
 * Describes period instances: whether they are valued and active, an optional instance id,
 * optional start and end dates, and the identifiers of the periodic items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// PeriodeInstances
    /// </summary>
    [DataContract]
    public class PeriodeInstances
    {
        [DataMember]
        public bool EstValorisee { get; set; }

        [DataMember]
        public Guid? PeriodeInstanceId { get; set; }

        /// <summary>
        /// Both bounds are nullable, so either one can be missing.
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public List<Guid> ListeIdPeriodiques { get; set; }

        [DataMember]
        public bool EstActive { get; set; }
    }
}
