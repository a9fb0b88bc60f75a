using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant les informations d'un fichier associé à un job
    /// </summary>
    public class JobFileDescription
    {
        /// <summary>
        /// Le nom du fichier déposé en entrée
        /// </summary>
        [JsonProperty("originalFileName")]
        public string OriginalFileName { get; set; }

        /// <summary>
        /// Le nom relatif du fichier dans la session de travail optionnel
        /// </summary>
        [JsonProperty("newFileName")]
        public string NewFileName { get; set; }

        /// <summary>
        /// La taille en octets du fichier
        /// </summary>
        [JsonProperty("fileSize")]
        public double FileSize { get; set; }

        /// <summary>
        /// Contient le SHA-512 en B64 du fichier
        /// </summary>
        [JsonProperty("fingerPrint")]
        public string Fingerprint { get; set; }

        /// <summary>
        /// Méthode de calcul de l'empreinte d'un fichier
        /// </summary>
        [JsonProperty("fingerPrintAlgorythm")]
        public string FingerprintAlgorithm { get; set; }
    }
}
