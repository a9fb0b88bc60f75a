using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant un paramètre de la connexion
    /// </summary>
    public class Params
    {
        /// <summary>
        /// Le nom de la connexion
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// La valeur de la connexion
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
