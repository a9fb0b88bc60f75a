/*
 * Wraps a single string in a data contract with an empty namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop
{
    [DataContract(Namespace = "")]
    public class ListeChainesInterop
    {
        [DataMember(Order = 0)]
        public string Item { get; set; }
    }
}
