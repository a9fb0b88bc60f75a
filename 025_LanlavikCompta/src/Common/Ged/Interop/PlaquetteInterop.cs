/*
 * A plaquette exchanged as an interop object with its code, label and parametrization origin, in
 * Order 0 to 2.
 */
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    [DataContract(Namespace = "")]
    public class PlaquetteInterop
    {
        /// <summary>
        /// Code and Origine both carry Key, so the two together form the plaquette's key.
        /// </summary>
        [Key]
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public string Libelle { get; set; }

        [Key]
        [DataMember(Order = 2)]
        public EnumOrigineParametrage Origine { get; set; }
    }
}
