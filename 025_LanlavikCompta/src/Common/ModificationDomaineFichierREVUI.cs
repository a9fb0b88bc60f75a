/*
 * Data contract pairing a file path with an optional domain id; System.Nullable<int> is the same
 * as int?, so DomaineId may be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// ModificationDomaineFichierREVUI
    /// </summary>
    [DataContract]
    public class ModificationDomaineFichierREVUI
    {
        [DataMember]
        public string CheminFichier { get; set; }

        [DataMember]
        public System.Nullable<int> DomaineId { get; set; }
    }
}
