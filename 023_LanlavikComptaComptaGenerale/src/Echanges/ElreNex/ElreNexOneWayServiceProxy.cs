/*
 * Binds the shared ServiceProviderHelper base to IElreNexOneWayService; the constructor only calls
 * the base, so all behaviour comes from that base class.
 */
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    public class ElreNexOneWayServiceProxy: ServiceProviderHelper<IElreNexOneWayService>
    {
        public ElreNexOneWayServiceProxy() : base()
        {

        }
    }
}
