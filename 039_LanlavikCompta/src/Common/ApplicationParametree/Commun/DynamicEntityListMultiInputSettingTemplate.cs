namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Xml;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Transformer.Paml;
    using Microsoft.Windows.Controls;

    /// <summary>
    /// Represente un template de création de zone de saisie de type lookup multi-selection.
    /// </summary>
    public class DynamicEntityListMultiInputSettingTemplate : InputSettingTemplate
    {
        #region Méthodes

        /// <summary>
        /// Retourne une valeur indiquant si le noeud correspont au type de lookup.
        /// </summary>
        /// <param name="node">Le noeud à tester.</param>
        /// <returns>true si le noeud correspont au type de lookup.</returns>
        protected override bool Match(XmlNode node)
        {
            return string.Equals(node.Name, PamlDescription.ListInputSetting.LookupClasseMetierMultiSetting);
        }

        /// <summary>
        /// Transforme le template en zone de saisie.
        /// </summary>
        /// <param name="node">Le settingNode.</param>
        /// <param name="parentNode">Le noeud parent.</param>
        /// <param name="valueNode">Le noeud de valeur.</param>
        protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            LookupSelectionMode lookupSelectionMode;

            // A missing, empty or unrecognised SelectionMode attribute falls back to Extended, so
            // multi-selection is the default for this setting.
            if (!Enum.TryParse(node.Attributes[Lookup.SelectionModeProperty.Name]?.Value, out lookupSelectionMode))
            {
                lookupSelectionMode = LookupSelectionMode.Extended;
            }

            this.Transformer.WriteStartElement<Lookup>("i");
            this.Transformer.WriteControlProperties(parentNode);

            // Extended mode binds the whole selected collection through the BramerioLookup
            // attached properties; Single mode binds only a key, so the two branches write
            // different properties.
            if (lookupSelectionMode == LookupSelectionMode.Extended)
            {
                // Declares the local prefix used by the attached property names written just
                // below; it must be written before any property that uses it.
                this.Transformer.WriteProperty(string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "local"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Exploiter;assembly=CO.ComptaGenerale.UI");

                if (valueNode != null)
                {
                    // Throws if the value node has no Path attribute. With Path "Comptes" this
                    // gives "{i:DataLink Comptes,Mode=TwoWay}".
                    string valuePath = "{i:DataLink " + valueNode.Attributes["Path"].Value + ",Mode=TwoWay" + "}";
                    this.Transformer.WriteProperty(
                            string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}" + ":" + "BramerioLookup" + "." + "{1}", "local", BramerioLookup.SelectedItemsProperty.Name),
                            valuePath);
                }

                // The Module link is written even without a value node, so the lookup can always
                // reach its module.
                this.Transformer.WriteProperty(
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}" + ":" + "BramerioLookup" + "." + "{1}", "local", BramerioLookup.ModuleProperty.Name),
                    "{i:DataLink Module}");

                this.Transformer.WriteProperty(Lookup.SelectionModeProperty.Name, LookupSelectionMode.Extended.ToString());
            }
            else
            {
                if (valueNode != null)
                {
                    // Binds to the InstanceId of the referenced record, e.g. Path "Compte" gives
                    // "{i:DataLink Compte$InstanceId ,Mode=TwoWay}".
                    string valuePath = "{i:DataLink " + valueNode.Attributes["Path"].Value + "$InstanceId ,Mode=TwoWay" + "}";
                    this.Transformer.WriteProperty(
                            Lookup.SelectedKeyProperty.Name,
                            valuePath);
                }

                this.Transformer.WriteProperty(Lookup.SelectionModeProperty.Name, LookupSelectionMode.Single.ToString());
            }

            // These calls write attributes or property elements inside the open Lookup element, so
            // they must come before WriteEndElement.
            this.Transformer.SetPamlPathProperty(parentNode);
            this.WriteLookupInputProperties(node, parentNode);
            this.Transformer.WriteContextMenu<Lookup>(parentNode, "i");
            this.Transformer.WriteEndElement();
        }

        /// <summary>
        /// Transforme le template en colonne de saisie.
        /// </summary>
        /// <param name="node">Le settingNode.</param>
        /// <param name="parentNode">Le noeud parent.</param>
        /// <param name="valueNode">Le noeud de valeur.</param>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            // Récupération du type de sélection du lookup afin de définir le type de colonne
            LookupSelectionMode lookupSelectionMode;

            if (!Enum.TryParse(node.Attributes[Lookup.SelectionModeProperty.Name]?.Value, out lookupSelectionMode))
            {
                lookupSelectionMode = LookupSelectionMode.Extended;
            }

            // Multi-selection has no dedicated column type, so the lookup is hosted in a template
            // column's cell template instead.
            if (lookupSelectionMode == LookupSelectionMode.Extended)
            {
                this.Transformer.WriteStartElement<ExtendedDataGridTemplateColumn>("i");

                this.Transformer.WriteProperty(string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "local"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree" + "." + "Exploiter" + ";assembly=CO.ComptaGenerale.UI");

                // Column properties belong on the column element and must be written before the
                // CellTemplate property element is opened.
                this.WriteColumnProperties(parentNode, valueNode);
                this.Transformer.WriteStartElementProperty<ExtendedDataGridTemplateColumn>(DataGridTemplateColumn.CellTemplateProperty.Name, "i");
                this.Transformer.WriteStartElement<DataTemplate>(null);
                this.Transformer.WriteStartElement<Lookup>("i");

                if (valueNode != null)
                {
                    string valuePath = "{i:DataLink " + valueNode.Attributes["Path"].Value + ",Mode=TwoWay" + "}";
                    this.Transformer.WriteProperty(
                            string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}" + ":" + "BramerioLookup" + "." + "{1}", "local", BramerioLookup.SelectedItemsProperty.Name),
                            valuePath);
                    // Here SelectionMode is written only when a value node exists, unlike the
                    // input branch, where it is always written.
                    this.Transformer.WriteProperty(Lookup.SelectionModeProperty.Name, LookupSelectionMode.Extended.ToString());
                }

                this.Transformer.WriteProperty(
                            string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}" + ":" + "BramerioLookup" + "." + "{1}", "local", BramerioLookup.ModuleProperty.Name),
                            "{i:DataLink Module}");

                // The negative margin offsets the cell padding so the lookup fills the cell.
                this.Transformer.WriteProperty(FrameworkElement.MarginProperty.Name, "-2,-2,-2,-2");

                this.Transformer.SetPamlPathProperty(parentNode);
                // Passing false makes AddKind write Kind as a Lookup property element, since the
                // open element is the Lookup inside the template.
                this.WriteLookupInputColumnProperties(node, parentNode, false);
                // Closes, in order, the Lookup, the DataTemplate, the CellTemplate property
                // element and the column; all four are needed to keep the markup balanced.
                this.Transformer.WriteEndElement();
                this.Transformer.WriteEndElement();
                this.Transformer.WriteEndElement();
                this.Transformer.WriteEndElement();
            }
            else
            {
                this.Transformer.WriteStartElement<ExtendedDataGridLookupColumn>("i");
                this.Transformer.WriteProperty(string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "local"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree" + "." + "Exploiter" + ";assembly=CO.ComptaGenerale.UI");

                if (valueNode != null)
                {
                    string valuePath = "{i:DataLink " + valueNode.Attributes["Path"].Value + "$InstanceId ,Mode=TwoWay" + "}";
                    this.Transformer.WriteProperty(
                        "SelectedKeyBinding",
                        valuePath);
                }

                this.Transformer.WriteProperty(Lookup.SelectionModeProperty.Name, LookupSelectionMode.Single.ToString());

                this.Transformer.SetPamlPathProperty(parentNode);
                this.WriteColumnProperties(parentNode, valueNode);
                // Passing true makes AddKind open the Kind property element on the
                // ExtendedDataGridLookupColumn, which is the element open at this point.
                this.WriteLookupInputColumnProperties(node, parentNode, true);
                this.Transformer.WriteContextMenu<Lookup>(parentNode, "i");
                this.Transformer.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture des propriétés du LookupInput.
        /// </summary>
        /// <param name="settingNode">Noeud du setting à transformer.</param>
        /// <param name="parentNode">Noeud contenant le settingNode.</param>
        protected void WriteLookupInputProperties(XmlNode settingNode, XmlNode parentNode)
        {
            this.WriteInputProperties(settingNode, parentNode);
            // Kind is written last because, without a Kind attribute, it opens a property element,
            // and attributes cannot follow a child element.
            this.AddKind(settingNode, false);
        }

        /// <summary>
        /// Ecriture des propriétés du Input.
        /// </summary>
        /// <param name="settingNode">Noeud du setting à transformer.</param>
        /// <param name="parentNode">Noeud contenant le settingNode.</param>
        protected override void WriteInputProperties(XmlNode settingNode, XmlNode parentNode = null)
        {
            if (settingNode == null)
            {
                throw new ArgumentNullException("settingNode");
            }

            base.WriteInputProperties(settingNode, parentNode);

            if (settingNode.Attributes["DisplayMode"] != null)
            {
                this.Transformer.WriteProperty("DisplayMode", settingNode.Attributes["DisplayMode"].Value);
            }

            if (settingNode.Attributes["InputMode"] != null)
            {
                this.Transformer.WriteProperty("InputMode", settingNode.Attributes["InputMode"].Value);
            }

            // Written for every lookup, whatever attributes the setting node has.
            this.Transformer.WriteProperty("InitializeCallTriggers", "All");
        }

        /// <summary>
        /// Ajout du type de lookup.
        /// </summary>
        /// <param name="settingNode">Le noeud du setting.</param>
        /// <param name="lookupColumn">true si c'est une colonne de lookup.</param>
        private void AddKind(XmlNode settingNode, bool lookupColumn)
        {
            // Declares the localCommun prefix needed by the DynamicBrameRioLookupKind element
            // written below.
            this.Transformer.WriteProperty(string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "localCommun"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");

            if (settingNode.Attributes["Kind"] != null)
            {
                this.Transformer.WriteProperty("Kind", settingNode.Attributes["Kind"].Value);
            }
            else
            {
                if (lookupColumn)
                {
                    this.Transformer.WriteStartElementProperty<ExtendedDataGridLookupColumn>(Lookup.KindProperty.Name, "i");
                }
                else
                {
                    this.Transformer.WriteStartElementProperty<Lookup>(Lookup.KindProperty.Name, "i");
                }

                this.Transformer.WriteStartElement<DynamicBrameRioLookupKind>("localCommun");

                if (settingNode.Attributes["ListId"] != null)
                {
                    this.Transformer.WriteProperty("ListId", settingNode.Attributes["ListId"].Value);
                }

                // The first call closes the kind element and the second closes the Kind property
                // element.
                this.Transformer.WriteEndElement();
                this.Transformer.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture des propriétés du LookupInput.
        /// </summary>
        /// <param name="settingNode">Noeud du setting à transformer.</param>
        /// <param name="parentNode">Noeud contenant le settingNode.</param>
        /// <param name="lookupColumn">true si c'est une colonne de lookup.</param>
        protected void WriteLookupInputColumnProperties(XmlNode settingNode, XmlNode parentNode, bool lookupColumn)
        {
            this.WriteInputColumnProperties(settingNode, parentNode);
            this.AddKind(settingNode, lookupColumn);
        }

        /// <summary>
        /// Ecriture des propriétés du LookupInput.
        /// </summary>
        /// <param name="settingNode">Noeud du setting à transformer.</param>
        /// <param name="parentNode">Noeud contenant le settingNode.</param>
        protected override void WriteInputColumnProperties(XmlNode settingNode, XmlNode parentNode)
        {
            if (settingNode == null)
            {
                throw new ArgumentNullException("settingNode");
            }

            base.WriteInputColumnProperties(settingNode, parentNode);

            if (settingNode.Attributes["DisplayMode"] != null)
            {
                this.Transformer.WriteProperty("DisplayMode", settingNode.Attributes["DisplayMode"].Value);
            }

            if (settingNode.Attributes["InputMode"] != null)
            {
                this.Transformer.WriteProperty("InputMode", settingNode.Attributes["InputMode"].Value);
            }

            // Written for every lookup column, whatever attributes the setting node has.
            this.Transformer.WriteProperty("InitializeCallTriggers", "All");
        }

        #endregion Méthodes
    }
}
