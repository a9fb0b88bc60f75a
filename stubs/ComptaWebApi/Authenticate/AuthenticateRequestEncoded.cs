// Stand-in for the authentication web API contracts (Co.Authentication.Domain), an outside library
// that no package registry serves: the request that authenticates a domain on an accounting file.
namespace Co.Authentication.Domain.Requests
{
    /// <summary>
    /// Demande d'authentification (ou de mise à jour) du domaine sur un dossier comptable.
    /// </summary>
    public class AuthenticateRequestEncoded
    {
        public string DomainId { get; set; }

        public string ClientId { get; set; }

        public string AccountingFileId { get; set; }
    }
}
