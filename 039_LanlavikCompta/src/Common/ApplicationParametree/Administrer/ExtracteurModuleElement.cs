using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Définition de l'element ExtracteurModule.
    /// </summary>
    public class ExtracteurModuleElement : ButtonElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtracteurModuleElement"/> class.
        /// </summary>
        public ExtracteurModuleElement()
        {
            // Every new element carries the type-module attribute, named by the constant on
            // ExtracteurModule, so a schema never holds this button without it.
            Attributes.Add(new TypeModuleAttribute(Commun.PamlDescription.ExtracteurModule.TypeModule));
        }

        /// <summary>
        /// Gets la documentation de l'élément.
        /// </summary>
        public string Documentation
        {
            // The text is read from resources on each access, so it follows the current resource
            // culture.
            get { return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.ExtracteurModuleElementDocumentation"); }
        }
    }
}
