/*
 * Wraps a list of QuantiteActiviteAnalytiqueInterop under one data-contract root for sending
 * several activities at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class QuantiteActiviteAnalytiqueInteropContainer
    {
        [DataMember]
        public List<QuantiteActiviteAnalytiqueInterop> Items { get; set; }
    }
}
