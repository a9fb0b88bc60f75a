using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Keyed by the id of the associated tier, so it shares that tier's Id.
    /// </summary>
    [DataContract]
    public class TiersExport
    {
        /// <summary>
        /// Identifiant du tiers associé
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro d'identification du tiers
        /// </summary>
        [DataMember(Name = "B")]
        public string NrIdentification { get; set; }

        /// <summary>
        /// Autre identifiant du tiers
        /// </summary>
        [DataMember(Name = "C")]
        public string AutreIdentifiant { get; set; }

        /// <summary>
        /// Type d'identifiant du tiers
        /// </summary>
        [DataMember(Name = "D")]
        public string TypeIdentifiant { get; set; }
    }
}
