/*
 * Data contract tying an instance period (InstanceClasseMetierPeriodeInstanceId) to an n-uple
 * relation (RelationNupleId), optionally down to one line.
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
    /// InstanceRelationNuple
    /// </summary>
    [DataContract]
    public class InstanceRelationNuple
    {
        /// <summary>
        /// Nullable, so the line may be left unset, while the two Guid members below always carry a
        /// value, Guid.Empty if never assigned.
        /// </summary>
        [DataMember]
        public Guid? LigneNupleId { get; set; }

        [DataMember]
        public Guid RelationNupleId { get; set; }

        [DataMember]
        public Guid InstanceClasseMetierPeriodeInstanceId { get; set; }
    }
}
