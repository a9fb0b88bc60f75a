using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Critères de recherche des bordereaux de règlements
    /// </summary>
    [DataContract]
    public class BordereauReglementFiltre
    {
        /// <summary>
        /// Id du bordereau
        /// </summary>
        [DataMember]
        public Guid? BordereauId { get; set; }
    }
}
