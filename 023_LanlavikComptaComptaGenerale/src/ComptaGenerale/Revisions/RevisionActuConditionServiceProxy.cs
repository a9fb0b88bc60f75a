/*
 * Binds IRevisionActuConditionService through ServiceProviderHelper; the constructor only forwards
 * to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class RevisionActuConditionServiceProxy : ServiceModel.ServiceProviderHelper<IRevisionActuConditionService>
    {
        public RevisionActuConditionServiceProxy() : base()
        {
        }
    }
}
