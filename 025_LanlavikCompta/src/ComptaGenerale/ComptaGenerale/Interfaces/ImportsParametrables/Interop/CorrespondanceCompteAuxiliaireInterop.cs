/*
 * Holds one mapping rule with input and output masks, a NoOrdre number, an output account label, a
 * CompteCentralisateur string and an EstTroncatureFin flag. Its first five members match
 * CorrespondanceCompteInterop, and it adds Order 5 and 6.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CorrespondanceCompteAuxiliaireInterop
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

        [DataMember(Order = 5)]
        public string CompteCentralisateur { get; set; }

        [DataMember(Order = 6)]
        public bool EstTroncatureFin { get; set; }
    }
}
