using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une information supplémentaire sur un fichier déposé (nom et valeur)
    /// </summary>
    public class Metadata
    {
        /// <summary>
        /// Le nom de l'information
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// La valeur de l'information
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
