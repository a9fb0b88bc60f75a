/*
 * Binds ITVAService through ServiceProviderHelper; construction is forwarded to the base with no
 * arguments.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class TVAServiceProxy : ServiceModel.ServiceProviderHelper<ITVAService>
    {
        public TVAServiceProxy() : base()
        {
        }
    }
}
