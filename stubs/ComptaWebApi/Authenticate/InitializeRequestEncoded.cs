// Stand-in for the authentication web API contracts (Co.Authentication.Domain), an outside library
// that no package registry serves: the request that creates a domain.
namespace Co.Authentication.Domain.Requests
{
    /// <summary>
    /// Demande de création du domaine.
    /// </summary>
    public class InitializeRequestEncoded
    {
        public string DomainId { get; set; }

        public string ClientId { get; set; }
    }
}
