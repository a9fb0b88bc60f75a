/*
 * Binds IInterfaceDossierService through ServiceProviderHelper; its only member is a constructor
 * that forwards to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class InterfaceDossierServiceProxy : ServiceModel.ServiceProviderHelper<IInterfaceDossierService>
    {
        public InterfaceDossierServiceProxy() : base()
        {
        }
    }
}
