/*
 * Flat data contract for one row describing a screen, keyed by EcranId. It holds the tree and
 * branch names in their DOM and STD forms, the menu title and a period. All of these are plain
 * strings rather than linked objects.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ElementGrilleEcran
    {
        [DataMember]
        [Key]
        public Guid EcranId { get; set; }

        [DataMember]
        public string ArbreNomDOM { get; set; }
        [DataMember]
        public string ArbreNomSTD { get; set; }

        [DataMember]
        public string BrancheNomDOM { get; set; }
        [DataMember]
        public string BrancheNomSTD { get; set; }

        [DataMember]
        public string MenuTitre { get; set; }
        [DataMember]
        public string Periode { get; set; }
    }
}
