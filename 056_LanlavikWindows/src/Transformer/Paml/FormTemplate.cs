using System.Globalization;
using System.Windows.Controls;
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;
using System.Xml;

namespace Lanlavik.Windows.Transformer.Paml
{
    public class FormTemplate : FormTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "Form")
            {
                return false;
            }

            // Writes the Form as a Grid and adds the minimum namespace declarations.
            this.Transformer.WriteStartElement<Grid>();
            // The three namespace declarations make the Form's Grid a standalone XAML root; the i
            // prefix must match LanlavikTemplates.Namespace.
            this.Transformer.WriteProperty("xmlns", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            this.Transformer.WriteProperty("xmlns:x", "http://schemas.microsoft.com/winfx/2006/xaml");
            this.Transformer.WriteProperty(string.Format(CultureInfo.CurrentCulture, "xmlns:{0}", LanlavikTemplates.Namespace), "http://schemas.lanlavik.fr/tools/xaml/UI");
            this.Transformer.WriteControlProperties(node);

            // set xaml property to a unique path
            this.Transformer.SetPamlPathProperty(node);

            // Children are transformed after all Grid attributes are written, because attributes
            // cannot follow child elements.
            foreach (XmlNode child in node.ChildNodes)
            {
                this.Transformer.Transform(child);
            }

            this.Transformer.WriteEndElement();
            return true;
        }
    }
}
