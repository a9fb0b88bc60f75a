/*
 * Holds an entity identifier, a provenance number, two codes and a year as a data contract
 * serialized with no namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Analytique
{
    [DataContract(Namespace = "")]
    public class AffectationAnalytiqueEditionInterop
    {
        /// <summary>
        /// Order values 1 to 5 fix the serialized element sequence, so renumbering them changes the
        /// output.
        /// </summary>
        [DataMember(Order = 1)]
        public Guid EntiteId { get; set; }

        [DataMember(Order = 2)]
        public int Provenance { get; set; }

        [DataMember(Order = 3)]
        public string CodeActivite { get; set; }

        [DataMember(Order = 4)]
        public string CodeDecoupe { get; set; }

        [DataMember(Order = 5)]
        public int Exercice { get; set; }
    }
}
