/*
 * Binds IControleTVAService through ServiceProviderHelper; the body is one constructor that
 * forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class ControleTVAServiceProxy : ServiceModel.ServiceProviderHelper<IControleTVAService>
    {
        public ControleTVAServiceProxy() : base()
        {
        }
    }
}
