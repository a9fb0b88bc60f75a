using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Binds IElreNexOneWayService; the one-way nature lives in the contract, not here.
    /// </summary>
    public class ElreNexOneWayServiceProxy : ServiceModel.ServiceProviderHelper<IElreNexOneWayService>
    {
        public ElreNexOneWayServiceProxy() : base()
        {
        }
    }
}
