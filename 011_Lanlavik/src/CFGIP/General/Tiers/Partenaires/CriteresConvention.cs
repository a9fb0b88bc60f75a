/*
 * Search criteria pairing a tiers and a partner company. Both Guids are non-nullable and default
 * to Guid.Empty.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class CriteresConvention
    {
        [DataMember]
        public System.Guid TiersId { get; set; }

        [DataMember]
        public System.Guid PartenaireEntrepriseTiersId { get; set; }
    }
}
