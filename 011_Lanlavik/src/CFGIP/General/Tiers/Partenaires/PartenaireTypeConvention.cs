/*
 * A convention type attached to a partner, with an optional date window. Only TypeConventionId is
 * Key, and because no Name is given, the wire names are the property names.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.Data;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class PartenaireTypeConvention
    {
        [DataMember]
        [Key]
        public Guid TypeConventionId { get; set; }

        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }

        [DataMember]
        public Guid PartenaireId { get; set; }
    }
}
