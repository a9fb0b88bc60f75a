/*
 * Supplies the client's installation paths for the database directory and the services-parameters
 * directory, each read from the Service section of SetupParameters.Default on every call.
 */
using Lanlavik.Configuration;

namespace Lanlavik.Compta.Common.Configurations
{
    public class FournisseurDonneesConfigInstallationClient : IFournisseurDonneesConfigInstallation
    {
        public string ObtenirCheminRepertoireBDD()
        {
            return SetupParameters.Default.Service.DatabaseDirectoryPath;
        }

        public string ObtenirCheminRepertoireParamsServices()
        {
            return SetupParameters.Default.Service.ServicesParamsDirectoryPath;
        }
    }
}
