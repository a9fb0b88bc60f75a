using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Mode de règlement
    /// </summary>
    [DataContract]
    public class ModeReglement
    {
        /// <summary>
        /// Id du mode de règlement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du mode de règlement
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du mode de règlement
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Indique si le mode de règlement est actif
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Id du périmètre
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Type de règlement
        /// </summary>
        [DataMember]
        public TypeReglement TypeReglement { get; set; }
    }
}
