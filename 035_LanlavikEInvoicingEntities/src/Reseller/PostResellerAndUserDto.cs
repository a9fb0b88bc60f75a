namespace Lanlavik.EInvoicing.Entities.Reseller
{
    /// <summary>Dto POST d'un revendeur et de son utilisateur</summary>
    public class PostResellerAndUserDto
    {
        ///<summary> Le revendeur à créer</summary>
        public PostResellerDto Reseller { get; set; }

        ///<summary> L'utilisateur du revendeur</summary>
        public PostUserResellerDto User { get; set; }
    }
}
