// Stand-in for the sign-in to the product's licence server (the outside system that sells, activates and
// follows the licences), which is not part of these sources. It always refuses: no licence, activation
// key or answer can ever come from the licence server.
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using static Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds;

namespace Lanlavik.ExternalContracts.Authentication
{
    /// <summary>
    /// Connexion au serveur de licences.
    /// </summary>
    public static class LicenceServerAuthentication
    {
        /// <summary>
        /// Se connecte au serveur de licences : toujours refusé.
        /// </summary>
        public static bool SignIn(out BusinessResult br)
        {
            br = new BusinessResult();
            br.AddError(ProtectionRef.LicenceRefused, ResourceTypes.Framework, "Licence.Licence.LicenceServerRefused");
            return false;
        }
    }
}
