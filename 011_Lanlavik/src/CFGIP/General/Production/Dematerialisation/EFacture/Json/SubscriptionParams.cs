using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant la connexion
    /// </summary>
    public class SubscriptionParams
    {
        /// <summary>
        /// Le nom d'une connexion
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// La valeur d'une connexion
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
