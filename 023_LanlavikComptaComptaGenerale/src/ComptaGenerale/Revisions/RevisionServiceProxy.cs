/*
 * Binds IRevisionService through ServiceProviderHelper; the class adds nothing beyond its
 * forwarding constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class RevisionServiceProxy : ServiceModel.ServiceProviderHelper<IRevisionService>
    {
        public RevisionServiceProxy() : base()
        {
        }
    }
}
