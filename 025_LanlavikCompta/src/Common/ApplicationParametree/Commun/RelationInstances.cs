using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// RelationInstances
    /// </summary>
    [DataContract]
    public class RelationInstances
    {
        /// <summary>
        /// Initialise une relation entre deux instances.
        /// </summary>
        /// <param name="parentPeriodeInstanceId">L'instance période du parent</param>
        /// <param name="enfantPeriodeInstanceId">L'instance période de l'enfant</param>
        public RelationInstances(Guid parentPeriodeInstanceId, Guid enfantPeriodeInstanceId)
        {
            ParentPeriodeInstanceId = parentPeriodeInstanceId;
            EnfantPeriodeInstanceId = enfantPeriodeInstanceId;
        }

        [DataMember]
        public Guid EnfantPeriodeInstanceId { get; set; }

        [DataMember]
        public Guid ParentPeriodeInstanceId { get; set; }
    }
}
