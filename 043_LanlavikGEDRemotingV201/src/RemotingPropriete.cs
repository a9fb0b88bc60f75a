using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Propriétés d'un document de la GED (version 2.01), par nom.
    /// </summary>
    [Serializable]
    public class RemotingPropriete : Dictionary<string, object> {

        public RemotingPropriete() {
        }

        /// <summary>
        /// Propriétés reprises du dictionnaire donné.
        /// </summary>
        public RemotingPropriete(IDictionary<string, object> dictionary)
            : base(dictionary) {
        }

        protected RemotingPropriete(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }

    }

}
