using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Cecurity.User
{
    /// <summary>Dto des rôles associés à un utilisateur</summary>
    public class UserRolesDto
    {
        /// <summary>Liste des rôles</summary>
        public List<string> Roles { get; set; }
    }
}
