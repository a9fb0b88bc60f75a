/*
 * Nests a list of AffectationAnalytiqueInterop under CodeExo, CodeLigne, Classe and Categorie.
 * Order 1 to 5 fixes the element sequence, so a new member should take a higher Order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ListeAffAnaStockInterop
    {
        [DataMember(Order = 1)]
        public int CodeExo { get; set; }

        [DataMember(Order = 2)]
        public int CodeLigne { get; set; }

        [DataMember(Order = 3)]
        public string Classe { get; set; }

        [DataMember(Order = 4)]
        public string Categorie { get; set; }

        [DataMember(Order = 5)]
        public List<AffectationAnalytiqueInterop> Items { get; set; }
    }
}
