using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant le résultat de l'identification
    /// </summary>
    public class IdentificationResponse
    {
        /// <summary>
        /// The platform's identifier for the identification; it is the only field read from the
        /// response.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
