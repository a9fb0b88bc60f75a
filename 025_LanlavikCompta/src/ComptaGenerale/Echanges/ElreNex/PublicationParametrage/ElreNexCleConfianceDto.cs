using System;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Classe correspondant au DTO de la clé de confiance envoyé à ElreNex pour récupérer les paramétrages complètement automatiquement du partenaire
    /// </summary>
    public class ElreNexCleConfianceDto : IElreNexDto
    {
        /// <summary>
        /// The folder id and the trust key travel together; the key is sent as given.
        /// </summary>
        [JsonProperty("dossier_id")]
        public Guid DossierId { get; set; }

        [JsonProperty("cle_confiance")]
        public string CleConfiance { get; set; }
    }
}
