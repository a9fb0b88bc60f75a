using System;
using System.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue de l'attribut Type pour les modules extracteurs dans l'éditeur de schémas.
    /// </summary>
    public class TypeModuleAttributeView : StringAttributeView
    {
        /// <summary>
        /// Gets la documentation de l'élément.
        /// </summary>
        public string Documentation
        {
            // The text is read on each access. This key must match the entry in the resource file,
            // or the documentation cannot be found.
            get { return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.TypeModuleAttributeDocumentation"); }
        }
    }
}
