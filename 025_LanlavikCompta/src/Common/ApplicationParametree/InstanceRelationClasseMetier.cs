/*
 * Data contract for one instance of a business-class relation: its own Id, the relation definition
 * it instantiates, and the parent and child instances it links.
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
    /// InstanceRelationClasseMetier
    /// </summary>
    [DataContract]
    public class InstanceRelationClasseMetier
    {
        [DataMember]
        public Guid RelationClasseMetierId { get; set; }

        /// <summary>
        /// Child and parent are separate Guid members, so swapping them reverses the link; neither
        /// is nullable, so an unset one holds Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid InstanceClasseMetierEnfantId { get; set; }

        [DataMember]
        public Guid InstanceClasseMetierParentId { get; set; }

        [DataMember]
        public Guid Id { get; set; }
    }
}
