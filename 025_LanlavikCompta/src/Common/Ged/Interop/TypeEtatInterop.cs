/*
 * A state type keyed by Code, with its label and, in Items, the EtatInterop states grouped under
 * it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    [DataContract(Namespace = "")]
    public class TypeEtatInterop
    {
        [Key]
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public string Libelle { get; set; }

        [DataMember(Order = 2)]
        public List<EtatInterop> Items { get; set; }
    }
}
