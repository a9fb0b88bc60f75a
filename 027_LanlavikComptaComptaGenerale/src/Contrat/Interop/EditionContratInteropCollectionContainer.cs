/*
 * Data contract wrapping a list of EditionContratInterop items as its only member, at Order 0.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class EditionContratInteropCollectionContainer 
    {
        [DataMember(Order = 0)]
        public List<EditionContratInterop> Items { get; set; }
    }
}
