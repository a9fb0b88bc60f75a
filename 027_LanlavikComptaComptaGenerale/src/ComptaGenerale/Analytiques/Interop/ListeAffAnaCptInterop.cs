/*
 * Nests a list of AffectationAnalytiqueInterop under an int CodeExo and a Compte string. The Order
 * values fix the element sequence as CodeExo, Compte, Items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ListeAffAnaCptInterop
    {
        [DataMember(Order = 1)]
        public  int CodeExo { get; set; }

        [DataMember(Order = 2)]
        public string Compte { get; set; }

        [DataMember(Order = 3)]
        public List<AffectationAnalytiqueInterop> Items { get; set; }
    }
}
