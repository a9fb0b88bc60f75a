using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une class représentant les paramètres d'une connexion
    /// </summary>
    public class SubscriptionConnectors
    {
        /// <summary>
        /// Le nom d'une connexion
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        
        /// <summary>
        /// Les paramétres d'une connexion
        /// </summary>
        [JsonProperty("params")]
        public List<Params> Params { get; set; }
    }
}
