/*
 * Binds IDeclarationTVAService through ServiceProviderHelper; the constructor calls the base and
 * declares nothing else.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class DeclarationTVAServiceProxy : ServiceModel.ServiceProviderHelper<IDeclarationTVAService>
    {
        public DeclarationTVAServiceProxy() : base()
        {
        }
    }
}
