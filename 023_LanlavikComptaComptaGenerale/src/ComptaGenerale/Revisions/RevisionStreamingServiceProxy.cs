/*
 * Binds IRevisionStreamingService through ServiceProviderHelper; the class only closes the generic
 * base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class RevisionStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IRevisionStreamingService>
    {
        public RevisionStreamingServiceProxy() : base()
        {
        }
    }
}
