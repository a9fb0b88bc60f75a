using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.Reponses
{
    /// <summary>
    /// Représente la réponse faite par Cynebex lors de la vérification des écriture à exporter
    /// </summary>
    public class CynebexFactReponseVerificationExportEcrituresDisponibles
    {
        /// <summary>
        /// ID de l'export, identifie les données retournées pour un export spécifique.
        /// </summary>
        [JsonProperty("export_pid")]
        public string Id { get; set; }

        /// <summary>
        /// Nombre d'écriture à exporter
        /// </summary>
        [JsonProperty("count_entries")]
        public int NombreEcritures { get; set; }

        /// <summary>
        /// Date la plus ancienne du document comptable
        /// </summary>
        [JsonProperty("date_begin")]
        public string DateDebut { get; set; }

        /// <summary>
        /// Date la plus récente du document comptable
        /// </summary>
        [JsonProperty("date_end")]
        public string DateFin { get; set; }

        /// <summary>
        /// Date de la première opération
        /// </summary>
        [JsonProperty("date_first")]
        public string DatePremiereOperation { get; set; }

        /// <summary>
        /// Date de la dernière opération
        /// </summary>
        [JsonProperty("date_last")]
        public string DateDerniereOperation { get; set; }
    }
}
