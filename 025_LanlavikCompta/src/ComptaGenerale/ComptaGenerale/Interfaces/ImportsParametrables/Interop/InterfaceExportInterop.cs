/*
 * Names one interface to export through three identifiers.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class InterfaceExportInterop
    {
        /// <summary>
        /// These members have no Order values, so they are written alphabetically: DomaineId,
        /// InterfaceId, then PerimetreId.
        /// </summary>
        [DataMember]
        public Int32 DomaineId { get; set; }

        [DataMember]
        public String InterfaceId { get; set; }

        [DataMember]
        public String PerimetreId { get; set; }
    }
}
