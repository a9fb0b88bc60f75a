/*
 * Wraps a list of CitpTypColInterop so the collection serializes as an Items element inside its
 * own root element.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    [DataContract(Namespace = "")]
    public class ListeCitpTypColInteropContainer
    {
        [DataMember(Order = 0)]
        public List<CitpTypColInterop> Items { get; set; }
    }
}
