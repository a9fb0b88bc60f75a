/*
 * Wraps a list of StyleGraphiqueInteropEntity as a data contract; Items is null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    [DataContract(Namespace = "")]
    public class StyleGraphiqueInteropEntityCollectionContainer
    {
        [DataMember()]
        public List<StyleGraphiqueInteropEntity> Items {get; set;}
    }
}
