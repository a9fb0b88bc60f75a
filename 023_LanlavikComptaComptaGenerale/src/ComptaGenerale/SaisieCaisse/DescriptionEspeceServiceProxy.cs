/*
 * Binds IDescriptionEspeceService through ServiceProviderHelper; the constructor forwards to the
 * base and adds no members.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class DescriptionEspeceServiceProxy : ServiceModel.ServiceProviderHelper<IDescriptionEspeceService>
    {
        public DescriptionEspeceServiceProxy() : base()
        {
        }
    }
}
