using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue de l'élément ExtracteurModule dans l'éditeur de schémas.
    /// </summary>
    public class ExtracteurModuleElementView : Lanlavik.Windows.Transformer.Paml.Designer.ButtonElementView<ButtonElement>
    {
        /// <summary>
        /// Gets le nom de la ressource pour la documentation de l'élément dans l'éditeur.
        /// </summary>
        public override string DocumentationResourceId
        {
            // The key is built from the element name: a Name of "X" gives
            // "ApplicationParametree.Administrer.BrameRioSchema.XAttributeDocumentation". Renaming
            // the element changes which key is looked up.
            get { return ("ApplicationParametree.Administrer.BrameRioSchema." + Name + "AttributeDocumentation"); }
        }

        /// <summary>
        /// Gets le nom de la ressource pour l'icone de l'élément dans l'éditeur.
        /// </summary>
        public override string IconResourceId
        {
            // The icon is chosen by a fixed resource name, which must exist among the application
            // resources.
            get { return "IconeImport"; }
        }

        /// <summary>
        /// Gets la liste des attributs à ne pas présenter dans l'éditeur.
        /// </summary>
        /// <returns>Liste des attributs à ne pas présenter.</returns>
        protected override IEnumerable<string> GetHiddenInEditorAttributes()
        {
            // These inherited button attributes are hidden in the editor; the module type comes
            // from the type-module attribute that the element adds.
            return new List<string> { "Type", "Action", "ActionParameter" };
        }
    }
}
