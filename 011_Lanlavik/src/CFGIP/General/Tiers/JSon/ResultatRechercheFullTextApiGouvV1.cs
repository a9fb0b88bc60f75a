/*
 * Paged response whose entries are EtablissementApiGouvV1. Attributes map total_results,
 * total_pages, per_page and page to French names, while Results binds by name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class ResultatRechercheFullTextApiGouvV1
    {
        [JsonProperty("total_results")]
        public int TotalResultats { get; set; }

        [JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [JsonProperty("per_page")]
        public int ParPage { get; set; }

        [JsonProperty("page")]
        public int NumeroPage { get; set; }

        public List<EtablissementApiGouvV1> Results { get; set; }
    }
}
