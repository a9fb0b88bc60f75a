/*
 * Data-contract wrapper exposing a list of EditionInteropSimulationEmprunt rows as its single
 * Items member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	[DataContract(Namespace = "")]
    public class EditionInteropCollectionContainerSimulationEmprunt
    {
        [DataMember(Order = 0)]
        public List<EditionInteropSimulationEmprunt> Items { get; set; }
    }
}
