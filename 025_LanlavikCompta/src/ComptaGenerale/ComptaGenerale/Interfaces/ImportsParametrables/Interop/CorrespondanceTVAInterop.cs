/*
 * Holds one mapping rule with the same four members and Order values as
 * CorrespondanceActiviteInterop, so the two serialize alike apart from the root element name.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CorrespondanceTVAInterop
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
