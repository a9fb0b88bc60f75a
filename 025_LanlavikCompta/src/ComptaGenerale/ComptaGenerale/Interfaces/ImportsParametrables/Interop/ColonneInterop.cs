/*
 * Describes one column as a data contract with twelve ordered members. SegmentInterop holds a list
 * of these through ListeColonneInteropContainer.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ColonneInterop
    {
        /// <summary>
        /// Id is the only member tagged with Lanlavik.Data.Key. Because it is a string, it stays
        /// null when its element is missing from the received XML.
        /// </summary>
        [DataMember(Order = 0)]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        [DataMember(Order = 1)]
        public int NbDecimal { get; set; }

        [DataMember(Order = 2)]
        public int NoOrdreBrut { get; set; }

        [DataMember(Order = 3)]
        public bool EstSupprEspaces { get; set; }

        [DataMember(Order = 4)]
        public string IndicateurVrai { get; set; }

        [DataMember(Order = 5)]
        public string Formule { get; set; }

        [DataMember(Order = 6)]
        public int OrdreConcatenation { get; set; }

        [DataMember(Order = 7)]
        public int PositionDebutColonneFixe { get; set; }

        [DataMember(Order = 8)]
        public string SeparateurDecimal { get; set; }

        [DataMember(Order = 9)]
        public string SeparateurMillier { get; set; }

        [DataMember(Order = 10)]
        public string FormatDate { get; set; }

        [DataMember(Order = 11)]
        public string Nature { get; set; }
    }
}
