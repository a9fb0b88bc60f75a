using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Noms des propriétés à retourner avec les documents de la GED (version 2.01).
    /// </summary>
    [Serializable]
    public class RemotingFiltrePropriete : HashSet<string> {

        public RemotingFiltrePropriete() {
        }

        protected RemotingFiltrePropriete(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }

    }

}
