/*
 * Pairs client authentication info with a domain data set label for
 * ByCodeAuthenticationInputProvider.
 */
namespace Lanlavik.Progiciel.Startup
{
    using Lanlavik.Data;
    using Diagnostics = Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.Data.Domain;

    public class ByCodeAuthenticationInfo
    {
        public ClientAuthenticationInfo AuthenticationInfo { get; set; }
        public string DomainDataSetLabel { get; set; }
    }
}
