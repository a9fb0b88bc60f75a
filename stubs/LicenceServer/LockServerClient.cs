// Stand-in for the client of the product's licence server (the outside system that sells, activates and
// follows the licences), which is not part of these sources. Every request is refused, as the sign-in to
// the server is (see LicenceServerAuthentication).
using Lanlavik.Data;
using Lanlavik.ExternalContracts.Authentication;

namespace Lanlavik.ExternalContracts.LockClient
{
    /// <summary>
    /// Demandes au serveur de licences.
    /// </summary>
    public static class LockServerClient
    {
        /// <summary>
        /// Envoie une demande au serveur de licences ; rend le résultat de la demande, toujours un refus.
        /// </summary>
        public static BusinessResult Send()
        {
            BusinessResult br;
            LicenceServerAuthentication.SignIn(out br);
            return br;
        }
    }
}
