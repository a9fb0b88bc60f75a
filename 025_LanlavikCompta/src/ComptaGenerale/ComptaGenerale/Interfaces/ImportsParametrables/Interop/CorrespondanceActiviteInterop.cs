/*
 * Holds one mapping rule: a NoOrdre number and an input and an output mask string, keyed by a
 * string Id. ListeCorrespondanceActiviteInteropContainer gathers these.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CorrespondanceActiviteInterop
    {
        [DataMember(Order = 0)]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        [DataMember(Order = 1)]
        public int NoOrdre { get; set; }

        [DataMember(Order = 2)]
        public string MasqueEntree { get; set; }

        [DataMember(Order = 3)]
        public string MasqueSortie { get; set; }
    }
}
