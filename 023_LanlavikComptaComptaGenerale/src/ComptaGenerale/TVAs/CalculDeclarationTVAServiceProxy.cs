/*
 * Binds ICalculDeclarationTVAService through ServiceProviderHelper; the class adds no logic beyond
 * the forwarding constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class CalculDeclarationTVAServiceProxy : ServiceModel.ServiceProviderHelper<ICalculDeclarationTVAService>
    {
        public CalculDeclarationTVAServiceProxy() : base()
        {
        }
    }
}
