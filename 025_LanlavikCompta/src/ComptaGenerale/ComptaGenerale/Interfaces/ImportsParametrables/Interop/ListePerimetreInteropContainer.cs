/*
 * Wraps a list of PerimetreInterop entries. The using directives sit above the namespace but
 * resolve the same way there.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    [DataContract(Namespace = "")]
    public class ListePerimetreInteropContainer
    {
        [DataMember(Order = 0)]
        public List<PerimetreInterop> Items { get; set; }
    }
}
