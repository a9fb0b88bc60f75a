/*
 * Wraps application modules in one serializable root; Items stays null when the serialized data
 * omits it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    [DataContract(Namespace = "")]
    public class ListeModulesApplicatifsInterop
    {
        [DataMember(Order = 0)]
        public List<ModuleApplicatifInterop> Items { get; set; }
    }
}
