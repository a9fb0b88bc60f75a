using Newtonsoft.Json;
using System;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>DTO des différents champs retournés dans la liste des utilisateurs</summary>
    public class GetSubscriptionUsersDto
    {
        /// <summary> Identifiant de l'abonnement </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary> Prénom de l'utilisateur </summary>
        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        /// <summary> Nom de famille de l'utilisateur </summary>
        [JsonProperty("lastname")]
        public string LastName { get; set; }

        /// <summary> Email de l'utilisateur </summary>
        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary> La ou les roles associés à l'utilisateur pour cet abonnement </summary>
        [JsonProperty("roles")]
        public string[] Roles { get; set; }
    }
}
