/*
 * One entity update entry: the entity type, the exchange and base Guids, and a recode flag. Order
 * values only rank the elements, so IsRecodifier still follows IdBase.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Echanges
{
    [DataContract(Namespace = "")]
    public class EchangeInteropEntiteMajInfo
    {
        [DataMember(Order = 0)]
        public TypeEntiteMajModule TypeEntite { get; set; }

        [DataMember(Order = 1)]
        public Guid IdEchange { get; set; }

        [DataMember(Order = 2)]
        public Guid IdBase { get; set; }

        [DataMember(Order = 4)]
        public bool IsRecodifier { get; set; }
    }
}
