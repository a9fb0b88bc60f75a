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
        [DataMember]
        public object EnfantPeriodeInstanceId { get; set; }

        [DataMember]
        public object ParentPeriodeInstanceId { get; set; }
    }
}
