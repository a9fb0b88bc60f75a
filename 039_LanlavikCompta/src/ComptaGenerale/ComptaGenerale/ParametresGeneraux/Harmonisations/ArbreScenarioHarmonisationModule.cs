/*
 * Sets DeplierBranche to true on every tree-node view that is initialized for any reason other
 * than a load. It does this through a handler on the node view's shared instance property. The
 * handler is attached in the static constructor, which runs when this module type is first used,
 * so node views initialized before then are not affected.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class ArbreScenarioHarmonisationModule : ArbreModuleBase<ArbreScenarioHarmonisationModule, NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView>
    {
        static ArbreScenarioHarmonisationModule()
        {
            NoeudArbreHarmonisationUIView.NoeudArbreHarmonisationUIViewInstance.Initialized += NoeudArbreHarmonisationUIViewInstance_Initialized;
        }

        private static void NoeudArbreHarmonisationUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView> e)
        {
            // Views initialized by Load return early and keep whatever DeplierBranche value they
            // already have.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            e.EntityView.DeplierBranche = true;
        }
    }
}
