/*
 * Links a convention type Guid to an optional start date and end date, and its members use their
 * property names as serialized names.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    [DataContract]
    public class AssociationEntrepriseTiersTypeConvention
    {
        [DataMember]
        [Key]
        public Guid TypeConventionId { get; set; }

        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }
    }
}
