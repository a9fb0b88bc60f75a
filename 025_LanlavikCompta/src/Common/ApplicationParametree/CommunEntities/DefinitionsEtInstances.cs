/*
 * Data contract grouping a head class identifier, an instance list and a definition list, all
 * three typed as object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.CommunEntities
{
    /// <summary>
    /// DefinitionsEtInstances
    /// </summary>
    [DataContract]
    public class DefinitionsEtInstances
    {
        /// <summary>
        /// Because these members are typed object, any runtime value put in them must be a type the
        /// data contract serializer knows, or serializing the contract fails.
        /// </summary>
        [DataMember]
        public object ClasseMetierTeteId { get; set; }

        [DataMember]
        public object ListeInstance { get; set; }

        [DataMember]
        public object ListeDefinition { get; set; }
    }
}
