using Newtonsoft.Json;

namespace Lanlavik.EInvoicing.Entities.Cecurity.User
{
    /// <summary>DTO contenant les informations de création d'un utilisateur (login id)</summary>
    public class PostUserDto
    {
        /// <summary>Prénom de l'utilisateur</summary>
        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        /// <summary>Nom de l'utilisateur</summary>
        [JsonProperty("lastname")]
        public string LastName { get; set; }

        /// <summary>Adresse mail de l'utilisateur</summary>
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
