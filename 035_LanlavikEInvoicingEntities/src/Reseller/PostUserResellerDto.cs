namespace Lanlavik.EInvoicing.Entities.Reseller
{
    /// <summary>Dto POST de l'utilisateur d'un revendeur</summary>
    public class PostUserResellerDto
    {
        ///<summary> Prénom de l'utilisateur</summary>
        public string FirstName { get; set; }

        ///<summary> Nom de l'utilisateur</summary>
        public string LastName { get; set; }

        ///<summary> Adresse mail de l'utilisateur</summary>
        public string Email { get; set; }

        ///<summary> Langue de l'utilisateur</summary>
        public string Language { get; set; }

        ///<summary> Rôle de l'utilisateur chez le revendeur</summary>
        public string Role { get; set; }
    }
}
