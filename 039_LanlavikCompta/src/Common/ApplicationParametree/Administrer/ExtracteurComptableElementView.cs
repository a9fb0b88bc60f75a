/*
 * Designer view shared by the accounting extractor elements: it supplies the export icon, a
 * documentation key derived from Name, and the attribute names the editor must not show. Subclass
 * views replace the icon and keep the rest.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ExtracteurComptableElementView : ButtonElementView<ButtonElement>
	{
        /// <summary>
        /// Key is built from Name. For example, Name "Foo" gives
        /// "ApplicationParametree.Administrer.BrameRioSchema.FooAttributeDocumentation".
        /// </summary>
        public override string DocumentationResourceId
        {
            get { return "ApplicationParametree.Administrer.BrameRioSchema." + Name + "AttributeDocumentation"; }
        }
        public override string IconResourceId
        {
            get { return "IconeExport"; }
        }
        /// <summary>
        /// A new list is built on each call, so a caller that changes it does not affect later
        /// calls.
        /// </summary>
        protected override IEnumerable<string> GetHiddenInEditorAttributes()
        {
            return new List<string>() { "Type", "Action", "ActionParameter" };
        }
	}
}
