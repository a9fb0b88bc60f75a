using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant un fichier de facture electronique
    /// </summary>
    public class FileDescription
    {
        /// <summary>
        /// Le nom du fichier dans la facturation électronique, il ne peut contenir de / \ * ?
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// La taille en octets du fichier
        /// </summary>
        [JsonProperty("fileSize")]
        public double FileSize { get; set; }

        /// <summary>
        /// Contient le SHA-512 en Base64 du fichier
        /// </summary>
        [JsonProperty("fingerPrint")]
        public string Fingerprint { get; set; }

        /// <summary>
        /// Methode de calcul de l'empreinte d'un fichier
        /// </summary>
        [JsonProperty("fingerPrintAlgorithm")]
        public string FingerprintAlgorithm { get; set; }

        /// <summary>
        /// Type de fichier (document, signature)
        /// </summary>
        [JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// Permet de spécifier des informations supplémentaire
        /// </summary>
        [JsonProperty("metaData")]
        public List<Metadata> Metadata { get; set; }
    }
}
