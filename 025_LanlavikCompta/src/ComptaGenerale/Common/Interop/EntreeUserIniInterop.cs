/*
 * One settings entry: a section, an entry name and its value, serialized in that order under an
 * empty namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    [DataContract(Namespace = "")]
    public class EntreeUserIniInterop
    {
        [DataMember(Order = 0)]
        public string Section { get; set; }

        [DataMember(Order = 1)]
        public string Entree { get; set; }

        [DataMember(Order = 2)]
        public string Valeur { get; set; }
    }
}
