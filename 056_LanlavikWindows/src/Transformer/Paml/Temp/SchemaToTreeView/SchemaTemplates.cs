using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    /// <summary>
    /// Regroupe l'ensemble des templates composant le template de base. Les templates sont placés dans le but
    /// de former un template contenant de base un certain nombre de template de transformation.
    /// </summary>
    public class SchemaTemplates : PamlCompositeTemplate<SchemaToActionTransformer>
    {
        /// <summary>
        /// Intègre les sous-templates du template paml.
        /// </summary>
        protected override void RegisterSubTemplates()
        {
            // UnknownElementTemplate always returns true, while ElementTemplate and SchemaTemplate
            // return false for nodes they do not handle, so the catch-all is registered after
            // both.
            RegisterSubTemplate(new ElementTemplate(), false);

            RegisterSubTemplate(new SchemaTemplate(), false);
            RegisterSubTemplate(new UnknownElementTemplate(), false);
        }
    }
}
