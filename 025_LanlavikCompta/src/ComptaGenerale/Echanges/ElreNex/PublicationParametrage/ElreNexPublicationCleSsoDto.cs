using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Classe correspondant au DTO de la publication de la clé SSO pour récupérer les paramétrages semi automatiquement du partenaire
    /// </summary>
    public class ElreNexPublicationCleSsoDto : IElreNexDto
    {
        /// <summary>
        /// Published key paired with a dataset label on the partner side.
        /// </summary>
        [JsonProperty("cle_sso")]
        public string CleSso { get; set; }

        [JsonProperty("dataset_label")]
        public string DatasetLabel { get; set; }
    }
}
