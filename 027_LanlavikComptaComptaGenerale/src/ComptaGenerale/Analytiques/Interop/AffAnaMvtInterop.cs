/*
 * AffAnaParMvtInterop nests a list of AffectationAnalytiqueInterop under a single MvtId Guid. Both
 * are data contracts, and their Order values fix the element order DataContractSerializer writes
 * and expects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class AffAnaParMvtInterop
    {
        [DataMember(Order = 1)]
        public Guid MvtId { get; set; }

        [DataMember(Order = 2)]
        public List<AffectationAnalytiqueInterop> Items { get; set; }
    }

    [DataContract(Namespace = "")]
    public class AffectationAnalytiqueInterop
    {
        [DataMember(Order = 1)]
        public string Acti { get; set; }

        [DataMember(Order = 2)]
        public string Deco { get; set; }

        /// <summary>
        /// Pourcentage is a decimal with no range check, and nothing here keeps a list's
        /// percentages summing to any total.
        /// </summary>
        [DataMember(Order = 3)]
        public decimal Pourcentage { get; set; }

        [DataMember(Order = 4)]
        public bool Prorata { get; set; }

        [DataMember(Order = 5)]
        public string CodeQuantite { get; set; }
    }
}
