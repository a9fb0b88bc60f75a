/*
 * Data-contract wrapper exposing a list of EditionInteropEmprunt rows as its single Items member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	[DataContract(Namespace = "")]
    public class EditionInteropCollectionContainerEmprunt
    {
        [DataMember(Order = 0)]
        public List<EditionInteropEmprunt> Items { get; set; }
    }
}
