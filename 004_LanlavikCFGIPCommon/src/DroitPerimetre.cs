/*
 * Data contract whose two Guid properties are both marked Key, forming a composite key, plus the
 * PossedeDroitClientEquipe flag and the VersionMaxi string.
 */
namespace Lanlavik.CFGIP.Common
{
    using System;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    [DataContract]
    public class DroitPerimetre
    {
        [Key]
        [DataMember]
        public Guid PrestatairePerimetreId { get; set; }

        [Key]
        [DataMember]
        public Guid ParametragePerimetreId { get; set; }

        [DataMember]
        public bool PossedeDroitClientEquipe { get; set; }

        [DataMember]
        public String VersionMaxi { get; set; }
    }
}
