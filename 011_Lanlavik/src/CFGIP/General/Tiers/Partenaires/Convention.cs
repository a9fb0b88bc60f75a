/*
 * Links a convention type, a partner company and a tiers, with an optional start and end date. All
 * three Guids carry Key, so together they identify one entry.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.Data;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class Convention
    {
        [DataMember]
        [Key]
        public Guid TypeConventionId { get; set; }

        [DataMember]
        [Key]
        public Guid PartenaireEntrepriseTiersId { get; set; }

        [DataMember]
        [Key]
        public Guid TiersId { get; set; }

        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }
    }
}
