/*
 * Binds ICompteGeneralService through ServiceProviderHelper; any behaviour comes from the generic
 * base class.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class CompteGeneralServiceProxy : ServiceModel.ServiceProviderHelper<ICompteGeneralService>
    {
        public CompteGeneralServiceProxy() : base()
        {
        }
    }
}
