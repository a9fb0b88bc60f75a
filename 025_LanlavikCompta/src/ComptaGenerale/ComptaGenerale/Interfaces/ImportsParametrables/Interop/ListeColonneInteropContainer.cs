/*
 * Wraps the column list that SegmentInterop exposes through its Colonnes member, serialized as an
 * Items element.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeColonneInteropContainer
    {
        [DataMember(Order = 0)]
        public List<ColonneInterop> Items { get; set; }
    }
}
