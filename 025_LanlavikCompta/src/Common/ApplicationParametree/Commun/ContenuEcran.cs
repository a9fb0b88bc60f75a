/*
 * Carries what a screen shows across a data contract: the master-class instances, integer values
 * keyed by instance, and two flags. It holds no logic.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ContenuEcran
    /// </summary>
    [DataContract]
    public class ContenuEcran
    {
        [DataMember]
        public List<InstanceClasseMetier> ListeInstanceClasseMaitre { get; set; }

        /// <summary>
        /// Keys are InstanceClasseMetier objects, so lookups depend on how that type defines
        /// equality and hashing.
        /// </summary>
        [DataMember]
        public Dictionary<InstanceClasseMetier,int> DictionnaireSingletons { get; set; }

        [DataMember]
        public bool AutoInstanciation { get; set; }

        [DataMember]
        public bool ClasseMappeeImpactee { get; set; }
    }
}
