/*
 * Data contract describing a period: optional start and end dates, an optional period-instance Id
 * and a flag saying whether the period is active.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// PeriodePourUtilisation
    /// </summary>
    [DataContract]
    public class PeriodePourUtilisation
    {
        /// <summary>
        /// Either bound may be null for an open end, and the class keeps no order between DateDebut
        /// and DateFin.
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public Guid? PeriodeInstanceId { get; set; }

        [DataMember]
        public bool EstActive { get; set; }
    }
}
