/*
 * Binds the shared ServiceProviderHelper base to IElreNexActivationDossierService; the
 * parameterless constructor only calls the base.
 */
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    public class ElreNexActivationDossierServiceProxy : ServiceProviderHelper<IElreNexActivationDossierService>
    {
        public ElreNexActivationDossierServiceProxy() : base()
        {

        }
    }
}
