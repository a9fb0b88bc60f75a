/*
 * Gives the client id and the authenticated user's login, read from ClientContext.Current each
 * time they are asked for.
 */
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Progiciel.Authentication
{
    internal class ClientIdentityProvider : IIdentity
    {
        public string ClientId => ClientContext.Current.ClientId;

        public string UserLogin => ClientContext.Current.AuthenticatedUser.Login;
    }
}
