/*
 * Binds IInterfaceParametrageService through ServiceProviderHelper; the constructor adds no logic
 * to the base call.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class InterfaceParametrageServiceProxy : ServiceModel.ServiceProviderHelper<IInterfaceParametrageService>
    {
        public InterfaceParametrageServiceProxy() : base()
        {
        }
    }
}
