/*
 * Outgoing domain payload, serialized by Newtonsoft under snake_case property names. It holds the
 * ids, the SIRET, the entity name, structure and nature, the platform and version strings, the
 * synchro types and a comment.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public class InfosDomainePost : IElreNexDto
    {
        /// <summary>
        /// DomaineId is an int and is sent as 0 when it is not set.
        /// </summary>
        [JsonProperty(PropertyName = "domain_id")]
        public int DomaineId { get; set; }

        [JsonProperty(PropertyName = "facturation_code")]
        public string ClientId { get; set; }

        /// <summary>
        /// Siret is a ulong, so it is sent as a JSON number with no leading zeros, and as 0 when it
        /// is not set.
        /// </summary>
        [JsonProperty(PropertyName = "siret")]
        public ulong Siret { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string NomEntite { get; set; }

        [JsonProperty(PropertyName = "structure_type")]
        public string TypeStructure { get; set; }

        [JsonProperty(PropertyName = "nature")]
        public string NatureEntite { get; set; }

        [JsonProperty(PropertyName = "platform_tortalia")]
        public string PlateformeTortaLia { get; set; }

        /// <summary>
        /// ListeTypeSynchro holds strings, while InfosDomaine holds TypeSynchro enum values, so
        /// those values must be turned into strings before they fit here. A null list is written as
        /// JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "synchro_type")]
        public List<string> ListeTypeSynchro { get; set; }

        [JsonProperty(PropertyName = "tortalia_version")]
        public string VersionCompta { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Commentaire { get; set; }
    }
}
