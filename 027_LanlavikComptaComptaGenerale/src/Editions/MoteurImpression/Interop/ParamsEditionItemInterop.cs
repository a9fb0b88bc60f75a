/*
 * Serializes one edition item line without a namespace, in the element order label, code, edition
 * type, type code. ParamsEditionInterop holds these lines in its Items list.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Interop
{
    [DataContract(Namespace = "")]
    public class ParamsEditionItemInterop
    {
        [DataMember(Order = 0)]
        public string Libelle { get; set; }

        [DataMember(Order = 1)]
        public string Code { get; set; }

        [DataMember(Order = 2)]
        public string EdiType { get; set; }

        [DataMember(Order = 3)]
        public string TypeCode { get; set; }
    }
}
