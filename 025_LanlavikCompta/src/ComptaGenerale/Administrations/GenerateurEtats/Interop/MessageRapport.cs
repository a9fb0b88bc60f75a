/*
 * One interop report message: component code, variable, error text and an int error type,
 * serialized in the empty namespace in the order set by Order.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop
{
    [DataContract(Namespace = "")]
    public class MessageRapport
    {
        [DataMember(Order = 0)]
        public string CodeComposant { get; set; }
        [DataMember(Order = 1)]
        public string Variable { get; set; }
        [DataMember(Order = 2)]
        public string MessageErreur { get; set; }
        [DataMember(Order = 3)]
        public int TypeErreur { get; set; }
    }

}
