using Newtonsoft.Json;
using System;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>DTO pour information sur les abonnements</summary>
    public class GetSubscriptionDto
    {
        /// <summary> Identifiant de l'abonnement </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>Type de l'abonnement</summary>
        [JsonProperty("subscriptionType")]
        public string SubscriptionType { get; set; }
    }
}
