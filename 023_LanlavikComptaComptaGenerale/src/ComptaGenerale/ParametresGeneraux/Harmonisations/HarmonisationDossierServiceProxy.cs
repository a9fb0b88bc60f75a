/*
 * Binds IHarmonisationDossierService through ServiceProviderHelper; the constructor forwards to
 * the base and the class adds no members.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class HarmonisationDossierServiceProxy : ServiceModel.ServiceProviderHelper<IHarmonisationDossierService>
    {
        public HarmonisationDossierServiceProxy() : base()
        {
        }
    }
}
