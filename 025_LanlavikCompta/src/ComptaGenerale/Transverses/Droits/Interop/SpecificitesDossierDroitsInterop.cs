/*
 * Groups per-dossier boolean flags into one data contract whose elements carry no XML namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    [DataContract(Namespace = "")]
    public class SpecificitesDossierDroitsInterop
    {
        /// <summary>
        /// Order values run from 0 to 10 without gaps, so a new flag added at the end takes Order
        /// 11 and leaves existing positions unchanged.
        /// </summary>
        [DataMember(Order = 0)]
        public bool LienSageExpertActive { get; set; }

        [DataMember(Order = 1)]
        public bool LienYoozActive { get; set; }

        [DataMember(Order = 2)]
        public bool LienDematExpertActive { get; set; }

        [DataMember(Order = 3)]
        public bool LienTVSExpertActive { get; set; }

        [DataMember(Order = 4)]
        public bool LienCotTnsActive { get; set; }

        [DataMember(Order = 5)]
        public bool DossierGCActive { get; set; }

        [DataMember(Order = 6)]
        public bool CynebexComptaActive { get; set; }

        [DataMember(Order = 7)]
        public bool DossierComptaCentreActive { get; set; }

        [DataMember(Order = 8)]
        public bool BriqueSynchroActive { get; set; }

        [DataMember(Order = 9)]
        public bool EtalonAnalytiqueActive { get; set; }

        /// <summary>
        /// If an element is missing, its flag stays false because the serializer leaves a skipped
        /// bool at its default.
        /// </summary>
        [DataMember(Order = 10)]
        public bool EtatsFinanciersTraitementECR { get; set; }

    }
}
