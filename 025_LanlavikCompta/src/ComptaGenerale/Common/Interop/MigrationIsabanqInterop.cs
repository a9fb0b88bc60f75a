/*
 * Migration request that names a folder in Repertoire and adds two boolean update switches; each
 * switch stays false when missing from the payload.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    [DataContract(Namespace = "")]
    public class MigrationIsabanqInterop
    {
        [DataMember(Order = 0)]
        public string Repertoire { get; set; }

        [DataMember(Order = 1)]
        public bool EstMiseAJourCorrespondanceExclusion { get; set; }

        [DataMember(Order = 2)]
        public bool EstMiseAJourInfosOutilsCollaboratifFicheGI { get; set; }
    }
}
