/*
 * Binds the shared ServiceProviderHelper base to IDomaineService; the parameterless constructor
 * only calls the base and adds no setup.
 */
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
    public class DomaineServiceProxy : ServiceProviderHelper<IDomaineService>
    {
        public DomaineServiceProxy()
            : base()
        {

        }
    }
}
