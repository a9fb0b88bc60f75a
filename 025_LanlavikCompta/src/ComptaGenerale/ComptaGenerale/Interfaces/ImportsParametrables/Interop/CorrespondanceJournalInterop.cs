/*
 * Holds one journal mapping rule with the same masks and NoOrdre as the other correspondence
 * contracts. It adds the EstJournalExclu flag, a CompteContrepartie string and four Rupture
 * strings.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CorrespondanceJournalInterop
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
        public bool EstJournalExclu { get; set; }

        [DataMember(Order = 5)]
        public string CompteContrepartie { get; set; }

        /// <summary>
        /// The four Rupture members are fixed slots, not a list, so a fifth one would need a new
        /// member at Order 10.
        /// </summary>
        [DataMember(Order = 6)]
        public string Rupture1 { get; set; }

        [DataMember(Order = 7)]
        public string Rupture2 { get; set; }

        [DataMember(Order = 8)]
        public string Rupture3 { get; set; }

        [DataMember(Order = 9)]
        public string Rupture4 { get; set; }
    }
}
