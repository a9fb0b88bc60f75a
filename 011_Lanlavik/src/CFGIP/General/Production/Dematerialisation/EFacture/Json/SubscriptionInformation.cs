using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une classe représentant les informations d'un Business plan
    /// </summary>
    public class SubscriptionInformation
    {
        /// <summary>
        /// Nom d'une solution
        /// </summary>
        [JsonProperty("solution")]
        public string Solution { get; set; }

        /// <summary>
        /// Name/value pairs of the subscription's settings, in the same shape as
        /// SubscriptionParams.
        /// </summary>
        [JsonProperty("subscriptionParams")]
        public List<SubscriptionParams> SubscriptionParams { get; set; }

        /// <summary>
        /// Les options d'un Business plan
        /// </summary>
        [JsonProperty("subscriptionOptions")]
        public List<string> SubscriptionOptions { get; set; }

        /// <summary>
        /// Les modèles de facture acceptés par le Business plan
        /// </summary>
        [JsonProperty("subscriptionModels")]
        public List<string> SubscriptionModels { get; set; }

        /// <summary>
        /// Les connexions du Business plan
        /// </summary>
        [JsonProperty("subscriptionConnectors")]
        public List<SubscriptionConnectors> SubscriptionConnectors { get; set; }

        /// <summary>
        /// La langue utilisée
        /// </summary>
        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// Les formats de cagnotte supportés par le Business Plan
        /// </summary>
        [JsonProperty("allowedInputFormats")]
        public List<string> AllowedInputFormats { get; set; }
    }
}
