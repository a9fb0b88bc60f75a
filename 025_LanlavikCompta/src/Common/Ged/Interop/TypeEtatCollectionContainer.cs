/*
 * Wraps a list of TypeEtatInterop so a whole collection serializes as one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    [DataContract(Namespace = "")]
    public class TypeEtatCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<TypeEtatInterop> Items { get; set; }
    }
}
