/*
 * Binds the shared ServiceProviderHelper base to two contracts, IElreNexManagerService and
 * IElreNexIntegrationDEXService, one class each; neither constructor does more than call the base.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
    public class ElreNexManagerServiceProxy : ServiceProviderHelper<IElreNexManagerService>
    {
        public ElreNexManagerServiceProxy() : base()
        {

        }
    }

    public class ElreNexIntegrationDEXServiceProxy : ServiceProviderHelper<IElreNexIntegrationDEXService>
    {
        public ElreNexIntegrationDEXServiceProxy() : base()
        {

        }
    }
}
