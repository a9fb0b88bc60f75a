/*
 * Serializable state record holding a code, a label and the origin of its parametrization, written
 * in Order 0 to 2 under an empty contract namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    [DataContract(Namespace = "")]
    public class EtatInterop
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public string Libelle { get; set; }

        [DataMember(Order = 2)]
        public EnumOrigineParametrage Origine { get; set; }
    }
}
