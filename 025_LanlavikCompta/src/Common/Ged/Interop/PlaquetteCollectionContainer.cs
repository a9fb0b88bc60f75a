/*
 * Wraps a list of PlaquetteInterop so a whole collection serializes as one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    [DataContract(Namespace = "")]
    public class PlaquetteCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<PlaquetteInterop> Items { get; set; }
    }
}
