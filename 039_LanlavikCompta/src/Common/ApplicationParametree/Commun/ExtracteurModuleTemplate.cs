/*
 * Turns a PaML extractor-module node into an ExtendedButton element written through the
 * transformer, with the module type as a numeric command parameter. Transform checks the node
 * name, opens the element, declares the localCommun namespace, and copies the control, icon,
 * content and path properties. It then lets ConstituerCommand add the command before the element
 * is closed.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Définit un composant de type Extracteur.
    /// </summary>
    public class ExtracteurModuleTemplate : ButtonTemplate
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurModuleTemplate"/>.
        /// </summary>
        public ExtracteurModuleTemplate()
        {
        }

        /// <summary>
        /// Effectue la transformation
        /// </summary>
        /// <param name="node">L'XmlNode contenant la syntaxe PaML du composant.</param>
        /// <returns>Retourne True si la transformation a été effectuée.</returns>
        public override bool Transform(XmlNode node)
        {
            bool transform = false;
            // string.Equals without a comparison argument is ordinal and case-sensitive; any other
            // node name returns false and writes nothing.
            if (string.Equals(node.Name, PamlDescription.ExtracteurModule.NomComposant))
            {
                PamlHelper.WriteStartElement<ExtendedButton>(Transformer, "i");
                PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.CurrentUICulture, @"xmlns:{0}", "localCommun"), @"clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
                PamlHelper.WriteControlProperties(Transformer, node);

                PamlHelper.WriteDynamicResourceProperty(Transformer, node, "Icon", "Icon");
                PamlHelper.WriteProperty(Transformer, node, ContentControl.ContentProperty.Name, ContentControl.ContentProperty.Name, null);

                PamlHelper.SetPamlPathProperty(Transformer, node);
                // This call comes while the element is still open, so the Command and
                // CommandParameter properties land on this button.
                ConstituerCommand(node);
                PamlHelper.WriteEndElement(Transformer);
                transform = true;
            }

            return transform;
        }


        private void ConstituerCommand(XmlNode node)
        {
            EnumTypeModuleExtracteurModule value;
            var typeModuleAttribute = node.Attributes[PamlDescription.ExtracteurModule.TypeModule];
            // When the TypeModule attribute is absent or does not parse, neither property is
            // written and the button is still emitted without a command.
            if (typeModuleAttribute != null && System.Enum.TryParse(typeModuleAttribute.Value, out value))
            {
                var valeurEnumNumerique = EnumHelper.GetNumericValue(value);
                PamlHelper.WriteProperty(Transformer, ButtonBase.CommandProperty.Name, @"{i:CommandLink Path=Module." + PamlDescription.ExtracteurModule.NomCommande + @"Command}");
                // The parameter is the enum's numeric value formatted in invariant culture, so the
                // text does not change with the user's locale.
                PamlHelper.WriteProperty(Transformer, ButtonBase.CommandParameterProperty.Name, valeurEnumNumerique.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
