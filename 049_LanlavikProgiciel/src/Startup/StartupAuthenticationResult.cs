/*
 * Holds the outcome of startup authentication: the authentication result, a client id and the
 * forcing mode, all settable.
 */
namespace Lanlavik.Progiciel.Startup
{
    using Lanlavik.Progiciel.Data.Domain;

    public class StartupAuthenticationResult
    {
        public AuthenticationResult AuthnResult
        {
            get;
            set;
        }

        public string ClientId
        {
            get;
            set;
        }

        public ForcingMode ForcingMode
        {
            get;
            set;
        }
    }
}
