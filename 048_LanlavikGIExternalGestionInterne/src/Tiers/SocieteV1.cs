using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Classe correspondant à une société du cabinet
    /// </summary>
    [DataContract]
    public class SocieteV1
    {
        /// <summary>
        /// Identifiant de societe
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
    }
}
