/*
 * Binds IScenarioHarmonisationService through ServiceProviderHelper; the class only closes the
 * generic base over that contract type.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class ScenarioHarmonisationServiceProxy : ServiceModel.ServiceProviderHelper<IScenarioHarmonisationService>
    {
        public ScenarioHarmonisationServiceProxy() : base()
        {
        }
    }
}
