/*
 * Describes one segment as a data contract: a type, ordering and position numbers, a start
 * character, five separator flags with a free-text ListeSeparateurAutre, and a text identifier.
 * Its columns are nested at the last Order through ListeColonneInteropContainer.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class SegmentInterop
    {
        [DataMember(Order = 0)]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        [DataMember(Order = 1)]
        public int TypeSegment { get; set; }

        [DataMember(Order = 2)]
        public int NoOrdre { get; set; }

        [DataMember(Order = 3)]
        public string CaractereDebut { get; set; }

        /// <summary>
        /// Several separator flags can be true at once, because nothing in this contract makes them
        /// exclusive.
        /// </summary>
        [DataMember(Order = 4)]
        public bool EstSeparateurAutre { get; set; }

        [DataMember(Order = 5)]
        public bool EstSeparateurPointVirgule { get; set; }

        [DataMember(Order = 6)]
        public bool EstSeparateurTabulation { get; set; }

        [DataMember(Order = 7)]
        public bool EstSeparateurVirgule { get; set; }

        [DataMember(Order = 8)]
        public bool EstSeparateurEspace { get; set; }

        [DataMember(Order = 9)]
        public string IdentificateurTexte { get; set; }

        [DataMember(Order = 10)]
        public string ListeSeparateurAutre { get; set; }

        [DataMember(Order = 11)]
        public int NbColonneLigne { get; set; }

        [DataMember(Order = 12)]
        public int Position { get; set; }

        /// <summary>
        /// This is one string here, whereas Segment holds a List&lt;ColonneFin&gt;; this contract
        /// does not define how the indexes are encoded inside it.
        /// </summary>
        [DataMember(Order = 13)]
        public string ListeIndexColonneFin { get; set; }

        [DataMember(Order = 14)]
        public ListeColonneInteropContainer Colonnes { get; set; }
    }
}
