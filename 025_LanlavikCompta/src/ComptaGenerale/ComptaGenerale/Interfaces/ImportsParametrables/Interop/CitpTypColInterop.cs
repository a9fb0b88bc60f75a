/*
 * Holds one column-type description as a flat data contract with fourteen members. They serialize
 * in the order fixed by their Order values, under an empty XML namespace, so the elements are
 * unqualified.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CitpTypColInterop
    {
        [DataMember(Order = 0)]
        public int TypInterface { get; set; }

        [DataMember(Order = 1)]
        public bool FlColonneObligatoire { get; set; }

        [DataMember(Order = 2)]
        public bool FlColonneEcrivainOblig { get; set; }

        [DataMember(Order = 3)]
        public string EnumColonne { get; set; }

        [DataMember(Order = 4)]
        public string EnumColonneLiee { get; set; }

        [DataMember(Order = 5)]
        public string EnumColonneDestination { get; set; }

        [DataMember(Order = 6)]
        public int LongueurString { get; set; }

        [DataMember(Order = 7)]
        public int ColonneCachee { get; set; }

        [DataMember(Order = 8)]
        public string TypColonne { get; set; }

        [DataMember(Order = 9)]
        public string LibGrid { get; set; }

        [DataMember(Order = 10)]
        public int LongueurOrigineAutorisee { get; set; }

        [DataMember(Order = 11)]
        public int DisplayWidth { get; set; }

        [DataMember(Order = 12)]
        public string Libelle { get; set; }

        /// <summary>
        /// This is the highest Order in the type, so a new member should take 14 or above to keep
        /// the position of every existing element.
        /// </summary>
        [DataMember(Order = 13)]
        public bool EstColonneRestreinte { get; set; }
    }
}
