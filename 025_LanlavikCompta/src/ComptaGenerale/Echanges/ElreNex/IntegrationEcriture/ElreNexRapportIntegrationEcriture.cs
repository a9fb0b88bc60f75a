/*
 * Report of an écriture integration as exchanged in JSON: an export Guid, start and end dates that
 * pass through UTCDateTimeConverter, a status and a detail text.
 */
using Lanlavik.Compta.ComptaGenerale.Transverses.Json;
using Newtonsoft.Json;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    public class ElreNexRapportIntegrationEcriture : IElreNexDto
    {
        /// <summary>
        /// The constructor sets Statut to Ko, so a report whose JSON has no status, or one that is
        /// built without setting it, reports Ko rather than the enum's default member.
        /// </summary>
        public ElreNexRapportIntegrationEcriture()
        {
            this.Statut = EnumElreNexIntegrationStatut.Ko;
        }

        [JsonProperty("export_tx_guid")]
        public Guid ExportGuid { get; set; }

        [JsonProperty(PropertyName = "date_start")]
        [JsonConverter(typeof(UTCDateTimeConverter))]
        public DateTime DateDebutTraitement { get; set; }

        [JsonProperty(PropertyName = "date_end")]
        [JsonConverter(typeof(UTCDateTimeConverter))]
        public DateTime DateFinTraitement { get; set; }

        [JsonProperty("status")]
        public EnumElreNexIntegrationStatut Statut { get; set; }

        [JsonProperty("details")]
        public string Detail { get; set; }
    }
}
