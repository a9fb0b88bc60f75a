/*
 * Binds IInterfacesPCService through ServiceProviderHelper; the class adds nothing beyond a
 * forwarding parameterless constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
    public class InterfacesPCServiceProxy : ServiceModel.ServiceProviderHelper<IInterfacesPCService>
    {
        public InterfacesPCServiceProxy() : base()
        {
        }
    }
}
