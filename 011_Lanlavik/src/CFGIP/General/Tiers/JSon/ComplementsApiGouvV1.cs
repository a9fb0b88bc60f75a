/*
 * Holds one flag, read from the JSON key est_entrepreneur_individuel of an establishment's
 * complements.
 */
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class ComplementsApiGouvV1
    {
        [JsonProperty("est_entrepreneur_individuel")]
        public bool EstEntrepreneurIndividuel { get; set; }
    }
}
