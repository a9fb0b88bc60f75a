/*
 * Wraps a list of GuidInterop values in a data contract with an empty namespace.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    [DataContract(Namespace = "")]
    public class ListeSituationsIdInterop
    {
        /// <summary>
        /// Order 0 places Items first when serialized.
        /// </summary>
        [DataMember(Order = 0)]
        public List<GuidInterop> Items { get; set; }
    }

}
