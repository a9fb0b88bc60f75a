/*
 * Turns an address input-setting node into markup: one PostalAddressControl for a form, or a set
 * of data-grid columns for a grid. Both paths read the display-mode flags through
 * ObtenirAddressType. Both join the value node's Path to each address property's Binding with a
 * dot to form two-way DataLink bindings. Every element goes through the shared Transformer in
 * start, properties, end order, so property writes must sit between WriteStartElement and
 * WriteEndElement.
 */
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Transformer.Base;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;
using Microsoft.Windows.Controls;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Xml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class AddressInputSettingTemplate : InputSettingTemplate
    {
        /// <summary>
        /// Selects this template only for nodes whose name equals the address input-setting name
        /// exactly; string.Equals compares ordinally and case-sensitively.
        /// </summary>
        protected override bool Match(XmlNode node)
        {
            return string.Equals(node.Name, PamlDescription.ComposantAdresse.InputSetting);
        }

        /// <summary>
        /// Emits a single control whose DisplayMode is the flag set as text, e.g. "Country,
        /// PostalCode", then binds every listed address property whichever flags are on.
        /// </summary>
        protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<PostalAddressControl>(Transformer, "i");
            var addressType = ObtenirAddressType(node);
            PamlHelper.WriteProperty(Transformer, PostalAddressControl.DisplayModeProperty.Name, addressType.ToString());
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node, null);
            // Without a value node the path is null, and each binding then names the property's
            // Binding alone.
            string path = valueNode != null ? valueNode.Attributes["Path"].Value : null;

            foreach (ComposantAdresseProperty composantAdresseProperty in PamlDescription.ComposantAdresse.ListProperty)
            {
                CreerPropriete(composantAdresseProperty, path);
            }

            // Only the exact lowercase value "true" turns the map link on; a missing attribute,
            // "True" or anything else writes "false".
            PamlHelper.WriteProperty(Transformer, PamlDescription.ComposantAdresse.ViewBingMapsLinkProperty, (node?.Attributes[PamlDescription.ComposantAdresse.ViewBingMapsLinkProperty]?.Value == "true") ? "true" : "false");
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteEndElement(Transformer);
        }

        /// <summary>
        /// Emits one column per displayed part in a fixed order: country lookup, address,
        /// complement, then postal code, city and city code. The ViewMapLink flag yields no column
        /// here.
        /// </summary>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            string path = valueNode != null ? valueNode.Attributes["Path"].Value : null;

            PostalAddressControlDisplayModes addressType = ObtenirAddressType(node);

            if (addressType.HasFlag(PostalAddressControlDisplayModes.Country))
            {
                TransformationListePays(parentNode, valueNode, node);
            }

            if (addressType.HasFlag(PostalAddressControlDisplayModes.Address))
            {
                CreerDataGridColumn(PamlDescription.ComposantAdresse.AdressProperty, path, parentNode, node, valueNode);
            }

            if (addressType.HasFlag(PostalAddressControlDisplayModes.AddressComplement))
            {
                CreerDataGridColumn(PamlDescription.ComposantAdresse.AddressComplementProperty, path, parentNode, node, valueNode);
            }

            // The city and city-code columns are tied to the PostalCode flag, so turning it off
            // drops all three.
            if (addressType.HasFlag(PostalAddressControlDisplayModes.PostalCode))
            {
                CreerDataGridColumn(PamlDescription.ComposantAdresse.PostalCodeProperty, path, parentNode, node, valueNode);
                CreerDataGridColumn(PamlDescription.ComposantAdresse.CityProperty, path, parentNode, node, valueNode);
                CreerDataGridColumn(PamlDescription.ComposantAdresse.CityCodeProperty, path, parentNode, node, valueNode);
            }
        }

        private void TransformationListePays(XmlNode parentNode, XmlNode valueNode, XmlNode node)
        {
            TransformationLookupOutil("id=CountryKind;assembly=IP.Windows", valueNode, PamlDescription.ComposantAdresse.CountryCodeISOProperty, parentNode, node);
        }
        

        /// <summary>
        /// Builds a lookup column whose Kind string is written verbatim and whose selected key is
        /// bound two-way to the address property.
        /// </summary>
        private void TransformationLookupOutil(string kind, XmlNode valueNode, ComposantAdresseProperty proprietePaml, XmlNode parentNode, XmlNode node)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridLookupColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode, proprietePaml);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteProperty(Transformer, Lookup.KindProperty.Name, kind);
            string path = valueNode != null ? valueNode.Attributes["Path"].Value : null;
            // With path "Adresse" this gives "Adresse." followed by the property's Binding; with a
            // null or blank path the dot is dropped and only the Binding remains.
            string path2 = path + (!string.IsNullOrWhiteSpace(path) ? "." : string.Empty) + proprietePaml.Binding;
            PamlHelper.WriteProperty(Transformer, "SelectedKeyBinding", "{i:DataLink " + path2 + ",Mode=TwoWay}");
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteEndElement(Transformer);
        }

        /// <summary>
        /// Column properties for the lookup column, including a header looked up in the address
        /// resource file under the property's Nom.
        /// </summary>
        private void WriteColumnProperties(XmlNode parentNode, XmlNode valueNode, ComposantAdresseProperty proprietePaml)
        {
            PamlHelper.WriteProperty(Transformer, parentNode, "Width", System.Windows.Controls.DataGridColumn.WidthProperty.Name, null);
            PamlHelper.WriteAccessibilityProperty(Transformer, parentNode);
            PamlHelper.WriteProperty(Transformer, Microsoft.Windows.Controls.DataGridColumn.HeaderProperty.Name, ApplicationResources.Instance.GetString(PamlDescription.ComposantAdresse.RessourceFilePath + "." + proprietePaml.Nom));

            // Naming needs a Name on the node two levels up and a ColumnGroupId on the column
            // node; otherwise no x:Name is written.
            XmlNode nameAttribute = parentNode.ParentNode.ParentNode.Attributes["Name"];
            if (nameAttribute != null && parentNode.Attributes["ColumnGroupId"] != null)
            {
                var index = 0;
                // The index counts every child before parentNode, text and comment nodes included,
                // because ChildNodes holds all node types.
                foreach (var child in parentNode.ParentNode.ChildNodes)
                {
                    if (child == parentNode)
                    {
                        break;
                    }
                    ++index;
                }

                string columnName = "Column";
                if (valueNode != null)
                {
                    XmlNode valueNodeId = valueNode.Attributes["Id"];
                    if (valueNodeId != null)
                    {
                        columnName = valueNodeId.Value;
                    }
                }

                // E.g. Name "Grille", value Id "Pays" and index 2 give "GrillePays2"; without an
                // Id it would be "GrilleColumn2".
                string name = nameAttribute.Value + columnName + index.ToString(CultureInfo.CurrentCulture);
                PamlHelper.WriteProperty(Transformer, "x:Name", name);
            }

            PamlHelper.WriteProperty(Transformer, parentNode, "DisplayFooterTotal", "AutoDisplayTotal", null);
        }

        /// <summary>
        /// Starts from all five flags. Parsing is case-insensitive and accepts comma-separated
        /// names such as "Address, PostalCode".
        /// </summary>
        private static PostalAddressControlDisplayModes ObtenirAddressType(XmlNode node)
        {
            PostalAddressControlDisplayModes addressType = PostalAddressControlDisplayModes.Country | PostalAddressControlDisplayModes.PostalCode | PostalAddressControlDisplayModes.Address | PostalAddressControlDisplayModes.AddressComplement | PostalAddressControlDisplayModes.ViewMapLink;
            XmlAttribute nodeAttributeKind = node.Attributes[PamlDescription.ComposantAdresse.AddressTypeProperty];

            if (string.IsNullOrEmpty(nodeAttributeKind?.Value) || !Enum.TryParse(nodeAttributeKind.Value, true, out addressType))
            {
                // The reset is needed because a failed TryParse leaves the out value at zero,
                // which would hide every part.
                addressType = PostalAddressControlDisplayModes.Country | PostalAddressControlDisplayModes.PostalCode | PostalAddressControlDisplayModes.Address | PostalAddressControlDisplayModes.AddressComplement | PostalAddressControlDisplayModes.ViewMapLink;
            }

            return addressType;
        }

        /// <summary>
        /// path is a local copy, so adding the dot here does not change the value the caller passes
        /// on the next loop turn.
        /// </summary>
        private void CreerPropriete(ComposantAdresseProperty composantAdresseProperty, string path)
        {
            if (!string.IsNullOrWhiteSpace(path))
            {
                path += ".";
            }

            PamlHelper.WriteProperty(Transformer, composantAdresseProperty.Nom, "{i:DataLink " + path + composantAdresseProperty.Binding + ", Mode=TwoWay}");
        }

        /// <summary>
        /// Text column for one address part. The base column properties come first, then the
        /// resource header and a two-way binding joined the same way as the lookup's key binding.
        /// </summary>
        private void CreerDataGridColumn(ComposantAdresseProperty composantAdresseProperty, string valueBinding, XmlNode parentNode, XmlNode node, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridTextColumn>(Transformer, "i");
            base.WriteColumnProperties(parentNode, valueNode);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteProperty(Transformer, Microsoft.Windows.Controls.DataGridColumn.HeaderProperty.Name, ApplicationResources.Instance.GetString(PamlDescription.ComposantAdresse.RessourceFilePath + "." + composantAdresseProperty.Nom));
            PamlHelper.WriteProperty(Transformer, "Binding", "{i:DataLink " + valueBinding + (!string.IsNullOrWhiteSpace(valueBinding) ? "." : string.Empty) + composantAdresseProperty.Binding + ",Mode=TwoWay}");
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteEndElement(Transformer);
        }
    }
}
