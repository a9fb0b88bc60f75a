/*
 * Binds IInterfaceParametrageStreamingService through ServiceProviderHelper; the class body is a
 * single constructor forwarding to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class InterfaceParametrageStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IInterfaceParametrageStreamingService>
    {
        public InterfaceParametrageStreamingServiceProxy() : base()
        {
        }
    }
}
