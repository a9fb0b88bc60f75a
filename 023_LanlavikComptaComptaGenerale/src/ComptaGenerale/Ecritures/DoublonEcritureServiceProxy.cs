/*
 * Binds IDoublonEcritureService through ServiceProviderHelper; the parameterless constructor only
 * calls the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class DoublonEcritureServiceProxy : ServiceModel.ServiceProviderHelper<IDoublonEcritureService>
    {
        public DoublonEcritureServiceProxy() : base()
        {
        }
    }
}
