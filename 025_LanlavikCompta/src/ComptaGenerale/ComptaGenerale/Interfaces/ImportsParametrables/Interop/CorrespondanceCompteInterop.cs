/*
 * Holds one mapping rule: a NoOrdre number, an input mask, an output mask and an output account
 * label, keyed by a string Id. Its first four members match CorrespondanceActiviteInterop and
 * CorrespondanceTVAInterop.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CorrespondanceCompteInterop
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

        [DataMember(Order = 4)]
        public string LibelleCompteSortie { get; set; }
    }
}
