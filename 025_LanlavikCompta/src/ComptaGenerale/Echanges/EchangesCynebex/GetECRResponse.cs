using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Holds one page of entry results. Next, Previous and Last are kept as strings, and Results is
    /// a list of file strings.
    /// </summary>
    [DataContract]
    public class GetECRResponse
    {
        #region Propriétés

        /// <summary>
        /// Nombre de sorties sans pagination
        /// </summary>
        [DataMember(Name = "count")]
        public int Count { get; set; }

        /// <summary>
        /// Nombre de lignes ECR
        /// </summary>
        [DataMember(Name = "count_entries")]
        public int CountEntries { get; set; }

        /// <summary>
        /// Pid d'export
        /// </summary>
        [DataMember(Name = "export_pid")]
        public string ExportPid { get; set; }

        /// <summary>
        /// Nombre de titres sur fichier de retour
        /// </summary>
        [DataMember(Name = "range")]
        public int Range { get; set; }

        /// <summary>
        /// Période - Date début
        /// </summary>
        [DataMember(Name = "date_begin")]
        public string DateDebut { get; set; }

        /// <summary>
        /// Période - Date fin
        /// </summary>
        [DataMember(Name = "date_end")]
        public string DateFin { get; set; }

        /// <summary>
        /// Date d'écriture la plus ancienne
        /// </summary>
        [DataMember(Name = "date_first")]
        public string DatePremiere { get; set; }

        /// <summary>
        /// Date d'écriture la plus récente
        /// </summary>
        [DataMember(Name = "date_last")]
        public string DateDerniere { get; set; }

        /// <summary>
        /// Retour page suivante
        /// </summary>
        [DataMember(Name = "next")]
        public string Next { get; set; }

        /// <summary>
        /// Retour page précédente
        /// </summary>
        [DataMember(Name = "previous")]
        public string Previous { get; set; }

        /// <summary>
        /// "Last" : Accès à la dernière page de résultats
        /// </summary>
        [DataMember(Name = "last")]
        public string Last { get; set; }

        /// <summary>
        /// Liste des fichiers
        /// </summary>
        [DataMember(Name = "results")]
        public List<string> Results { get; set; }

        #endregion
    }
}
