/*
 * Serialized pair mapping an old identifier to a new one, with an empty namespace and a fixed
 * member order.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.DuplicationEntreprise
{
    [DataContract(Namespace = "")]
    public class EntityConversionInterop
    {
        [DataMember(Order = 0)]
        public Guid IdOld { get; set; }
        [DataMember(Order = 1)]
        public Guid IdNew { get; set; }
    }
}
