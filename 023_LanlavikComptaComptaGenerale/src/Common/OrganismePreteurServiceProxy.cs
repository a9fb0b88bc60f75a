/*
 * Binds IOrganismePreteurService through ServiceProviderHelper; the constructor adds nothing to
 * the base call.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class OrganismePreteurServiceProxy : ServiceModel.ServiceProviderHelper<IOrganismePreteurService>
    {
        public OrganismePreteurServiceProxy() : base()
        {
        }
    }
}
