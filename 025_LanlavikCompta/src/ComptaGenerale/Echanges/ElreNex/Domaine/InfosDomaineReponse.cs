/*
 * Domain data as read from JSON, where Newtonsoft maps the snake_case keys onto a client id, a
 * SIRET, the entity name, type and nature, and the PFD indicator.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public class InfosDomaineReponse
    {
        [JsonProperty(PropertyName = "company_code_talsavex_billing")]
        public string ClientId { get; set; }

        /// <summary>
        /// Because Siret is a ulong?, a JSON siret that is null or missing deserializes as null; a
        /// plain ulong would make Newtonsoft throw on an explicit null.
        /// </summary>
        [JsonProperty(PropertyName = "siret")]
        public ulong? Siret { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string NomEntite { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string TypeStructure { get; set; }

        [JsonProperty(PropertyName = "nature")]
        public string NatureEntite { get; set; }

        /// <summary>
        /// Support PFD du domaine : 1 s'il est actif.
        /// </summary>
        [JsonProperty(PropertyName = "pfd_active")]
        public int? EstPfdActive { get; set; }
    }
}
