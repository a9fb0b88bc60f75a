/*
 * Binds IGroupeService through ServiceProviderHelper; the class adds nothing but its constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class GroupeServiceProxy : ServiceModel.ServiceProviderHelper<IGroupeService>
    {
        public GroupeServiceProxy() : base()
        {
        }
    }
}
