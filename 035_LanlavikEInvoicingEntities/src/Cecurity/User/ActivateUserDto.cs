using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Cecurity.User
{
    /// <summary>DTO permettant d'activer un utilisateur sur cecurity</summary>
    public class ActivateUserDto
    {
        /// <summary>Liste permettant l'activation des utilisateurs</summary>
        [JsonProperty("users")]
        public List<Guid> UserToActivateId { get; set; }
    }
}
