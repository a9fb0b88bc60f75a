/*
 * A data contract that pairs a code with its list of dated rate values, serialized with an empty
 * namespace and its members in declared order.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    [DataContract(Namespace = "")]
    public class CodeValeurTauxTVAInterop
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public List<ValeurTauxTVAInterop> ListeValeurTaux { get; set; }
    }
}
