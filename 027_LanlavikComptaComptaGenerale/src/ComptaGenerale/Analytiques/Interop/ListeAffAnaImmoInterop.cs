/*
 * Nests a list of AffectationAnalytiqueInterop under an exercise code, a Compte string and two
 * NrImmo values, plus the EstRefCompteImmo flag. Order 1 to 6 fixes the element sequence.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ListeAffAnaImmoInterop
    {
        [DataMember(Order = 1)]
        public int CodeExo { get; set; }

        [DataMember(Order = 2)]
        public string Compte { get; set; }

        [DataMember(Order = 3)]
        public int NrImmo { get; set; }

        /// <summary>
        /// NrImmo2 is a string beside the int NrImmo, and nothing ties the two values together.
        /// </summary>
        [DataMember(Order = 4)]
        public string NrImmo2 { get; set; }

        [DataMember(Order = 5)]
        public bool EstRefCompteImmo { get; set; }

        [DataMember(Order = 6)]
        public List<AffectationAnalytiqueInterop> Items { get; set; }
    }
}
