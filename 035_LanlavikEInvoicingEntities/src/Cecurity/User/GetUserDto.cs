using Newtonsoft.Json;
using System;

namespace Lanlavik.EInvoicing.Entities.Cecurity.User
{
    /// <summary>DTO d'excecution sur un utilisateur</summary>
    public class GetUserDto
    {
        /// <summary>Identifiant</summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>Login</summary>
        [JsonProperty("login")]
        public string Login { get; set; }

        /// <summary>Email</summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>Etat (actif, inactif)</summary>
        [JsonProperty("state")]
        public string State { get; set; }
    }
}
