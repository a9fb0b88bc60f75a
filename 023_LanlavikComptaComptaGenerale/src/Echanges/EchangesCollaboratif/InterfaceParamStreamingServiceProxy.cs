/*
 * Binds IInterfaceParamStreamingService through ServiceProviderHelper; the class only closes the
 * generic base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class InterfaceParamStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IInterfaceParamStreamingService>
    {
        public InterfaceParamStreamingServiceProxy() : base()
        {
        }
    }
}
