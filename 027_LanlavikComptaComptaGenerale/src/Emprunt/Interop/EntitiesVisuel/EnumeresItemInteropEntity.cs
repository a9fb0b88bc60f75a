/*
 * Holds one enumeration entry as a label only, serialized without a namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class EnumeresItemInteropEntity
    {
        [DataMember(Order = 0)]
        public string Libelle { get; set; }
    }
}
