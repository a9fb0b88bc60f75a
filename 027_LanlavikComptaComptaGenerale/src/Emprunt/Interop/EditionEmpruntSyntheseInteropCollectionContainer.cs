/*
 * Wraps synthesis rows in one data-contract object whose single Items list is null unless
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	[DataContract(Namespace = "")]
    public class EditionEmpruntSyntheseInteropCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<EditionEmpruntSyntheseInterop> Items { get; set; }
    }
}
