using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// The DataMember names must match the JSON keys sent by the service exactly. Dates are kept as
    /// strings, so this class parses no date format.
    /// </summary>
    [DataContract]
    public class CheckECRResponse
    {
        /// <summary>
        /// Nombre de lignes ECR
        /// </summary>
        [DataMember(Name = "count_entries")]
        public int CountEntries { get; set; }
     
        /// <summary>
        /// Pid d'export
        /// </summary>
        [DataMember(Name ="export_pid")]
        public string ExportPid { get; set; }

        /// <summary>
        /// Période - Date début
        /// </summary>
        [DataMember(Name ="date_begin")]
        public string DateDebut { get; set; }

        /// <summary>
        /// Période - Date fin
        /// </summary>
        [DataMember(Name ="date_end")]
        public string DateFin { get; set; }

        /// <summary>
        /// Date d'écriture la plus ancienne
        /// </summary>
        [DataMember(Name ="date_first")]
        public string DatePremiere { get; set; }

        /// <summary>
        /// Date d'écriture la plus récente
        /// </summary>
        [DataMember(Name ="date_last")]
        public string DateDerniere { get; set; }
    }
}
