using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant les informations d'un téléversement
    /// </summary>
    public class UploadFilesInitialization
    {
        /// <summary>
        /// Nom de l'origine du dépôt du flux
        /// </summary>
        [JsonProperty("solutionName")]
        public string SolutionName { get; set; }

        /// <summary>
        /// Informations sur le flux déposé
        /// </summary>
        [JsonProperty("solutionReference")]
        public string SolutionReference { get; set; }

        /// <summary>
        /// Liste des fichiers à traiter
        /// </summary>
        [JsonProperty("uploadFiles")]
        public List<FileDescription> UploadFiles { get; set; }

        /// <summary>
        /// Le code pays du destinataire de la facture (obligatoire sauf pour le PDF++)
        /// </summary>
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Le type dentifiant du recepteur
        /// </summary>
        [JsonProperty("identifierType")]
        public string IdentifierType { get; set; }
    }
}
