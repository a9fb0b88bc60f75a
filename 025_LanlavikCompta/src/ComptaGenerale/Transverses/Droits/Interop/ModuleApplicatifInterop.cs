/*
 * A module code with its label, written in that member order and with no XML namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    [DataContract(Namespace = "")]
    public class ModuleApplicatifInterop
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }
        [DataMember(Order = 1)]
        public string Libelle { get; set; }
    }
}
