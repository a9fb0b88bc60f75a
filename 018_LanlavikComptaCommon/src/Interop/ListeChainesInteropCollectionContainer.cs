/*
 * Serializable container holding a list of single-string items, with an empty namespace for
 * interop.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop
{
    [DataContract(Namespace = "")]
    public class ListeChainesInteropCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<ListeChainesInterop> Items { get; set; }
    }
}
