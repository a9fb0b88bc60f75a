/*
 * Converts PAML markup into XAML, one template class per PAML tag, all writing through PamlHelper
 * onto a shared PamlToXamlTransformer. Each Transform first compares the node name with its own
 * tag and returns false without writing anything when it differs. When the name matches, most
 * templates open an element, write mapped attributes, hand child nodes back to
 * this.Transformer.Transform, write the context menu, close the element and return true. The Input
 * and InputColumn templates write no element of their own: they rewrite their PAML node so Value
 * and Setting become property elements, then transform only the Setting. ColumnGroupTemplate reads
 * the sibling DataGrid.Columns markup of its DataGrid to build the list of column names it emits.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

using Lanlavik.Transformer.Paml;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
    /// <summary>
    /// Template for converting a PAML Button tag to XAML equivalent.
    /// </summary>
    public class ButtonTemplate : ButtonTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do transformation of control into Xaml.
        /// </summary>
        /// <param name="node">The Xml node corresponding to the current markup.</param>
        /// <returns><c>true</c> if the transformation succeeded else <c>false</c>.</returns>
        public override bool Transform(XmlNode node)
        {
            // The name check comes before any write, so a node this template does not handle
            // leaves no partial element in the output and the caller gets false.
            if (node.Name != "Button")
            {
                return false;
            }

            // Opens the element that WriteEndElement closes at the end of this method. Every
            // attribute write below is done before any child is transformed.
            PamlHelper.WriteStartElement<ExtendedButton>(this.Transformer, "i");
            PamlHelper.WriteControlProperties(this.Transformer, node);
            // Each PAML attribute is mapped to the WPF dependency property's Name, so the XAML
            // attribute follows the WPF property name (Content here, Command and CommandParameter
            // below).
            PamlHelper.WriteProperty(this.Transformer, node, "Content", ContentControl.ContentProperty.Name);
            // Icon is the one property written as a dynamic resource reference rather than through
            // WriteProperty.
            PamlHelper.WriteDynamicResourceProperty(this.Transformer, node, "Icon", "Icon");
            // The PAML Action attribute becomes the button's Command, and ActionParameter becomes
            // its CommandParameter.
            PamlHelper.WriteProperty(this.Transformer, node, "Action", System.Windows.Controls.Primitives.ButtonBase.CommandProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "ActionParameter", System.Windows.Controls.Primitives.ButtonBase.CommandParameterProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "Type", "Type");
            // SetPamlPathProperty is called in the same place in every element-writing template:
            // after the attribute writes and before the children.
            PamlHelper.SetPamlPathProperty(this.Transformer, node);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // The context menu child is left out of this loop. WriteContextMenu handles it
                // after all other children are written.
                if (childNode.Name == "Button.ContextMenu")
                {
                    // Skip
                }
                else
                {
                    this.Transformer.Transform(childNode);
                }
            }

            // Unlike the other templates, this one passes the Button type and null here, where the
            // others pass their own extended control type and "i".
            PamlHelper.WriteContextMenu<Button>(this.Transformer, node, null);
            // The close comes last so that the transformed children and the context menu nest
            // inside the ExtendedButton element.
            PamlHelper.WriteEndElement(this.Transformer);

            return true;
        }
    }

    /// <summary>
    /// Represents a <see cref="T:ExtendedGroupBox" /> template.
    /// </summary>
    public class GroupBoxTemplate : GroupBoxTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns><see langword="true"/> if transfomration succeded else <see langword="false"/>.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "GroupBox")
            {
                return false;
            }

            PamlHelper.WriteStartElement<ExtendedGroupBox>(this.Transformer, "i");
            // Writes the header and content properties shared by headered controls, in place of
            // the WriteControlProperties call that Button uses.
            PamlHelper.WriteHeaderedContentControlProperties(this.Transformer, node);
            // The PAML Icon attribute is mapped to the group box's HeaderIcon as a dynamic
            // resource.
            PamlHelper.WriteDynamicResourceProperty(this.Transformer, node, "Icon", ExtendedGroupBox.HeaderIconProperty.Name);
            PamlHelper.SetPamlPathProperty(this.Transformer, node);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "GroupBox.ContextMenu")
                {
                    // Skip
                }
                else
                {
                    // Every child except the context menu goes back through the transformer, so
                    // nested PAML controls are written inside this element.
                    this.Transformer.Transform(childNode);
                }
            }

            PamlHelper.WriteContextMenu<ExtendedGroupBox>(this.Transformer, node, "i");
            PamlHelper.WriteEndElement(this.Transformer);

            return true;
        }
    }

    /// <summary>
    /// Represents a <see cref="T:ExtendedExpander" /> template.
    /// </summary>
    public class ExpanderTemplate : ExpanderTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns><see langword="true"/> if transfomration succeded else <see langword="false"/>.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "Expander")
            {
                return false;
            }

            PamlHelper.WriteStartElement<ExtendedExpander>(this.Transformer, "i");
            PamlHelper.WriteHeaderedContentControlProperties(this.Transformer, node);
            // IsExpanded and ExpandDirection keep their PAML names, because they are taken from
            // the WPF Expander properties.
            PamlHelper.WriteProperty(this.Transformer, node, "IsExpanded", Expander.IsExpandedProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "ExpandDirection", Expander.ExpandDirectionProperty.Name);
            PamlHelper.SetPamlPathProperty(this.Transformer, node);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "Expander.ContextMenu")
                {
                    // Skip
                }
                else
                {
                    this.Transformer.Transform(childNode);
                }
            }

            PamlHelper.WriteContextMenu<ExtendedExpander>(this.Transformer, node, "i");
            PamlHelper.WriteEndElement(this.Transformer);

            return true;
        }
    }

    /// <summary>
    /// Represents a <see cref="T:ExtendedTabControl" /> template.
    /// </summary>
    public class TabControlTemplate : TabControlTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns><see langword="true"/> if transfomration succeded else <see langword="false"/>.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "TabControl")
            {
                return false;
            }

            PamlHelper.WriteStartElement<ExtendedTabControl>(this.Transformer, "i");
            PamlHelper.WriteControlProperties(this.Transformer, node);
            // IsExpanded is taken from ExtendedTabControl itself, not from Expander. SelectedIndex
            // comes from the WPF Selector.
            PamlHelper.WriteProperty(this.Transformer, node, "IsExpanded", ExtendedTabControl.IsExpandedProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "SelectedIndex", System.Windows.Controls.Primitives.Selector.SelectedIndexProperty.Name);
            PamlHelper.SetPamlPathProperty(this.Transformer, node);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Only TabControl.Items children are handled. Any other child falls through the
                // switch and is not transformed, and the context menu is written separately below.
                switch (childNode.Name)
                {
                    case "TabControl.Items":
                        // Process childItems of Items node
                        PamlHelper.WriteStartElementProperty<ExtendedTabControl>(this.Transformer, "Items", "i");
                        // Each child of Items becomes one ExtendedTabItem, whatever its tag name.
                        // Items with two children produces an Items property element holding two
                        // ExtendedTabItem elements.
                        foreach (XmlNode itemNode in childNode.ChildNodes)
                        {
                            PamlHelper.WriteStartElement<ExtendedTabItem>(this.Transformer, "i");
                            PamlHelper.WriteHeaderedContentControlProperties(this.Transformer, itemNode);
                            // The children of a tab item are transformed inside that tab item's
                            // element, except its own context menu.
                            foreach (XmlNode tabItemChild in itemNode.ChildNodes)
                            {
                                if (tabItemChild.Name == "TabItem.ContextMenu")
                                {
                                    // Skip
                                }
                                else
                                {
                                    this.Transformer.Transform(tabItemChild);
                                }
                            }

                            // The tab item's context menu is written after its content and before
                            // the tab item is closed.
                            PamlHelper.WriteContextMenu<ExtendedTabItem>(this.Transformer, itemNode, "i");
                            PamlHelper.WriteEndElement(this.Transformer);
                        }

                        // Closes the Items property element that was opened just before the item
                        // loop.
                        PamlHelper.WriteEndElement(this.Transformer);
                        break;
                }
            }

            PamlHelper.WriteContextMenu<ExtendedTabControl>(this.Transformer, node, "i");
            PamlHelper.WriteEndElement(this.Transformer);

            return true;
        }
    }

    /// <summary>
    /// Represents a <see cref="T:Navigator" /> template.
    /// </summary>
    public class NavigatorTemplate : NavigatorTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns><see langword="true"/> if transfomration succeded else <see langword="false"/>.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "Navigator")
            {
                return false;
            }

            PamlHelper.WriteStartElement<Navigator>(this.Transformer, "i");
            PamlHelper.WriteControlProperties(this.Transformer, node);
            // The Buttons attribute is passed through under the Navigator.Buttons property name.
            PamlHelper.WriteProperty(this.Transformer, node, "Buttons", Navigator.ButtonsProperty.Name);
            // A TargetGrid attribute becomes a binding by element name. For example,
            // TargetGrid="Orders" writes LinkedDataGrid as "{Binding ElementName=Orders}".
            if (node.Attributes["TargetGrid"] != null)
            {
                PamlHelper.WriteProperty(this.Transformer, Navigator.LinkedDataGridProperty.Name, "{Binding ElementName=" + node.Attributes["TargetGrid"].Value + "}");
            }

            // DataContext comes from the grid only when TargetGrid is set and Context is missing
            // or empty. With TargetGrid="Orders", it becomes "{Binding ElementName=Orders,
            // Path=ItemsSource}".
            if (node.Attributes["TargetGrid"] != null &&
                (node.Attributes["Context"] == null || string.IsNullOrEmpty(node.Attributes["Context"].Value)))
            {
                PamlHelper.WriteProperty(this.Transformer, FrameworkElement.DataContextProperty.Name, "{Binding ElementName=" + node.Attributes["TargetGrid"].Value + ", Path=ItemsSource}");
            }
            else
            {
                // In every other case the Context attribute is mapped to DataContext, so an
                // explicit, non-empty Context takes priority over TargetGrid.
                PamlHelper.WriteProperty(this.Transformer, node, "Context", FrameworkElement.DataContextProperty.Name);
            }

            PamlHelper.SetPamlPathProperty(this.Transformer, node);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "Navigator.ContextMenu")
                {
                    // Skip
                }
                else
                {
                    this.Transformer.Transform(childNode);
                }
            }

            PamlHelper.WriteContextMenu<Navigator>(this.Transformer, node, "i");
            PamlHelper.WriteEndElement(this.Transformer);

            return true;
        }
    }

    /// <summary>
    /// Represents a <see cref="T:ExtendedDataGrid" /> template.
    /// </summary>
    public class DataGridTemplate : DataGridTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns><see langword="true"/> if transfomration succeded else <see langword="false"/>.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "DataGrid")
            {
                return false;
            }

            PamlHelper.WriteStartElement<ExtendedDataGrid>(this.Transformer, "i");
            PamlHelper.WriteControlProperties(this.Transformer, node);
            // Name is written with the extra "x" argument. ColumnGroupTemplate also reads this
            // PAML Name attribute to build the column names of its groups.
            PamlHelper.WriteProperty(this.Transformer, node, "Name", FrameworkElement.NameProperty.Name, "x");
            // The plural PAML attribute DisplayAlternatingRows is written as
            // DisplayAlternatingRow.
            PamlHelper.WriteProperty(this.Transformer, node, "DisplayAlternatingRows", "DisplayAlternatingRow");
            PamlHelper.WriteProperty(this.Transformer, node, "AutoGenerateColumns", Microsoft.Windows.Controls.DataGrid.AutoGenerateColumnsProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "CanUserAddRows", Microsoft.Windows.Controls.DataGrid.CanUserAddRowsProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "CanUserDeleteRows", Microsoft.Windows.Controls.DataGrid.CanUserDeleteRowsProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "SelectionMode", Microsoft.Windows.Controls.DataGrid.SelectionModeProperty.Name);
            // The PAML Items attribute feeds ItemsSource, not the Items collection.
            PamlHelper.WriteProperty(this.Transformer, node, "Items", System.Windows.Controls.ItemsControl.ItemsSourceProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "SelectedIndex", System.Windows.Controls.Primitives.Selector.SelectedIndexProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "SelectedItem", System.Windows.Controls.Primitives.Selector.SelectedItemProperty.Name);
            PamlHelper.WriteProperty(this.Transformer, node, "SelectedItems", "SelectedItems");
            PamlHelper.SetPamlPathProperty(this.Transformer, node);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Only ColumnGroups and Columns children are handled here; any other child of the
                // DataGrid is not transformed.
                switch (childNode.Name)
                {
                    case "DataGrid.ColumnGroups":
                        // An empty ColumnGroups node produces no ColumnGroups property element at
                        // all.
                        if (!(childNode.ChildNodes.Count > 0))
                        {
                            break;
                        }

                        PamlHelper.WriteStartElementProperty<ExtendedDataGrid>(this.Transformer, "ColumnGroups", "i");
                        foreach (XmlNode columnGroup in childNode.ChildNodes)
                        {
                            // Each group is dispatched through the transformer. A ColumnGroup
                            // handled by ColumnGroupTemplate writes nothing when no column refers
                            // to its Id.
                            this.Transformer.Transform(columnGroup);
                        }

                        PamlHelper.WriteEndElement(this.Transformer);
                        break;
                    // Unlike ColumnGroups, the Columns property element is opened even when it has
                    // no children.
                    case "DataGrid.Columns":
                        // Process ChildNodes of Columns Node which are the columns
                        PamlHelper.WriteStartElementProperty<ExtendedDataGrid>(this.Transformer, "Columns", "i");
                        foreach (XmlNode column in childNode.ChildNodes)
                        {
                            this.Transformer.Transform(column);
                        }

                        PamlHelper.WriteEndElement(this.Transformer);
                        break;
                }
            }

            PamlHelper.WriteContextMenu<ExtendedDataGrid>(this.Transformer, node, "i");
            PamlHelper.WriteEndElement(this.Transformer);

            return true;
        }
    }

    /// <summary>
    /// Transforms an InputColumn PAML tag into XAML.
    /// </summary>
    public class InputColumnTemplate : InputColumnTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns>
        ///   <see langword="true" /> if transfomration succeded else <see langword="false" />.
        /// </returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "InputColumn")
            {
                return false;
            }

            // The as-cast yields null both when no deferred Value exists and when the result is
            // not an XmlNode.
            XmlNode valueNode = PamlHelper.ReadDeferredProperty(this.Transformer, node, "Value") as XmlNode;
            // The indexer returns the first child element with this exact name, or null when there
            // is none.
            XmlNode valueNode2 = node["InputColumn.Value"];
            // Turns the attribute form into the property element form. ImportNode makes a deep
            // copy owned by this node's document, so the copy can be appended here.
            if (valueNode2 == null)
            {
                if (valueNode != null)
                {
                    // PrependChild puts the new element first. The Setting step below prepends
                    // after this one, so Setting ends up ahead of Value among the children.
                    node.PrependChild(node.OwnerDocument.CreateElement("InputColumn.Value"));
                    node["InputColumn.Value"].AppendChild(node.OwnerDocument.ImportNode(valueNode, true));
                }
            }
            else
            {
                // Value may be given as an attribute or as markup, but giving both is rejected.
                if (node.Attributes["Value"] != null)
                {
                    throw new InvalidOperationException("You should not value both \"Value\" attribute AND \"InputColumn.Value\" markup !");
                }

                // ChildNodes counts every node kind, so a comment inside InputColumn.Value also
                // fails this exactly-one-child check.
                if (valueNode2.ChildNodes.Count != 1)
                {
                    throw new InvalidOperationException("The markup \"InputColumn.Value\" should have ONE child !");
                }
            }

            // Setting follows the same two-form rule as Value, but unlike Value it is also kept in
            // settingNode for the transform at the end.
            XmlNode settingNode = PamlHelper.ReadDeferredProperty(this.Transformer, node, "Setting") as XmlNode;
            XmlNode settingNode2 = node["InputColumn.Setting"];
            if (settingNode2 == null)
            {
                if (settingNode != null)
                {
                    node.PrependChild(node.OwnerDocument.CreateElement("InputColumn.Setting"));
                    // settingNode is switched to the imported copy, so the node that is
                    // transformed is the one now in the tree.
                    settingNode = node.OwnerDocument.ImportNode(settingNode, true);
                    node["InputColumn.Setting"].AppendChild(settingNode);
                }
            }
            else
            {
                if (node.Attributes["Setting"] != null)
                {
                    throw new InvalidOperationException("You should not value both \"Setting\" attribute AND \"InputColumn.Setting\" markup !");
                }

                if (settingNode2.ChildNodes.Count != 1)
                {
                    throw new InvalidOperationException("The markup \"InputColumn.Setting\" should have ONE child !");
                }

                // With the markup form, the setting is the single child of the property element.
                settingNode = settingNode2.ChildNodes[0];
            }

            // Setting is required in one of the two forms. An InputColumn with neither form stops
            // the transformation here.
            if (settingNode == null)
            {
                throw new InvalidOperationException("An \"InputColumn\" markup should have one Setting defined !");
            }

            // Only the setting is transformed. No element is written for the InputColumn itself,
            // and the rewritten Value is simply left in the PAML tree.
            this.Transformer.Transform(settingNode);

            return true;
        }
    }

    /// <summary>
    /// Transforms a ColumnGroup PAML tag into XAML.
    /// </summary>
    public class ColumnGroupTemplate : ColumnGroupTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation.
        /// </summary>
        /// <param name="node">The PAML node.</param>
        /// <returns><see langword="true"/> if the transformation succeded else <see langword="false"/>.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "ColumnGroup")
            {
                return false;
            }

            List<string> columnNames = new List<string>();
            // Reads two levels up, expecting the group to sit in DataGrid.ColumnGroups directly
            // under the DataGrid node.
            XmlNode dataGridMarkupNode = node.ParentNode.ParentNode;
            // Scans the DataGrid's own children for the Columns markup.
            foreach (XmlNode xmlNode in dataGridMarkupNode)
            {
                switch (xmlNode.Name)
                {
                    case "DataGrid.Columns":
                        // nbColumn counts every column child, matched or not, so it holds the
                        // column's position within DataGrid.Columns.
                        int nbColumn = 0;
                        foreach (XmlNode columnNode in xmlNode.ChildNodes)
                        {
                            XmlAttribute attColumnGroupId = columnNode.Attributes["ColumnGroupId"];
                            // The group's Id attribute is read for every column. A column joins
                            // the group when its ColumnGroupId string is exactly equal to that Id.
                            if (attColumnGroupId != null && attColumnGroupId.Value == node.Attributes["Id"].Value)
                            {
                                XmlNode ColumnValueNode = PamlHelper.ReadDeferredProperty(this.Transformer, columnNode, "Value") as XmlNode;
                                // Without a Name on the DataGrid no name is added, so the group
                                // ends up writing nothing.
                                XmlNode dataGridAttributeNameNode = dataGridMarkupNode.Attributes["Name"];
                                // "Column" is used when the column has no deferred Value node. For
                                // example, grid "Orders" with an unvalued column at position 3
                                // gives "OrdersColumn3".
                                string targetColumnName = "Column";
                                if (dataGridAttributeNameNode != null)
                                {
                                    string dataGridName = dataGridAttributeNameNode.Value;
                                    if (ColumnValueNode != null)
                                    {
                                        targetColumnName = ColumnValueNode.Attributes["Id"].Value;
                                    }

                                    // For example, grid "Orders" and a column at position 2 whose
                                    // Value Id is "Cust.Name" give "OrdersCust.Name2", which
                                    // becomes "OrdersCust_Name2" after the dots are replaced.
                                    var s = dataGridName + targetColumnName + nbColumn.ToString(CultureInfo.CurrentCulture);
                                    s = s.Replace('.', '_');
                                    columnNames.Add(s);
                                }
                            }

                            nbColumn++;
                        }

                        break;
                }
            }

            // A group that matched no column writes no element but still returns true.
            if (columnNames.Any())
            {
                PamlHelper.WriteStartElement<ExtendedDataGridColumnGroup>(this.Transformer, "i");
                PamlHelper.WriteProperty(this.Transformer, node, "Label", "Header");
                // The names are joined with commas, for example "OrdersColumn0,OrdersCust_Name2".
                PamlHelper.WriteProperty(this.Transformer, "ColumnNames", string.Join(",", columnNames));
                PamlHelper.WriteEndElement(this.Transformer);
            }

            return true;
        }
    }

    /// <summary>
    /// Transforms an Input tag into XAML.
    /// </summary>
    public class InputTemplate : InputTemplateBase<PamlToXamlTransformer>
    {
        /// <summary>
        /// Do the transformation into Xaml.
        /// </summary>
        /// <param name="node">The current markup.</param>
        /// <returns><c>true</c> is succeded <c>false</c> otherwise.</returns>
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "Input")
            {
                return false;
            }

            // Same normalization as InputColumnTemplate, using the Input.Value and Input.Setting
            // element names.
            XmlNode valueNode = PamlHelper.ReadDeferredProperty(this.Transformer, node, "Value") as XmlNode;
            XmlNode valueNode2 = node["Input.Value"];
            if (valueNode2 == null)
            {
                if (valueNode != null)
                {
                    // The Value property element is prepended before the Setting one, so Setting
                    // ends up first among the node's children.
                    node.PrependChild(node.OwnerDocument.CreateElement("Input.Value"));
                    node["Input.Value"].AppendChild(node.OwnerDocument.ImportNode(valueNode, true));
                }
            }
            else
            {
                if (node.Attributes["Value"] != null)
                {
                    throw new InvalidOperationException("You should not value both \"Value\" attribute AND \"Input.Value\" markup !");
                }

                // A comment or any other extra node inside Input.Value also makes the child count
                // differ from one.
                if (valueNode2.ChildNodes.Count != 1)
                {
                    throw new InvalidOperationException("The markup \"Input.Value\" should have ONE child !");
                }
            }

            XmlNode settingNode = PamlHelper.ReadDeferredProperty(this.Transformer, node, "Setting") as XmlNode;
            XmlNode settingNode2 = node["Input.Setting"];
            if (settingNode2 == null)
            {
                if (settingNode != null)
                {
                    node.PrependChild(node.OwnerDocument.CreateElement("Input.Setting"));
                    // settingNode is switched to the imported copy, so the node transformed below
                    // is the one now attached to the tree.
                    settingNode = node.OwnerDocument.ImportNode(settingNode, true);
                    node["Input.Setting"].AppendChild(settingNode);
                }
            }
            else
            {
                if (node.Attributes["Setting"] != null)
                {
                    throw new InvalidOperationException("You should not value both \"Setting\" attribute AND \"Input.Setting\" markup !");
                }

                if (settingNode2.ChildNodes.Count != 1)
                {
                    throw new InvalidOperationException("The markup \"Input.Setting\" should have ONE child !");
                }

                settingNode = settingNode2.ChildNodes[0];
            }

            // An Input without a Setting in either form is rejected here, before anything is
            // written.
            if (settingNode == null)
            {
                throw new InvalidOperationException("An \"Input\" markup should have one Setting defined !");
            }

            // As with InputColumn, only the Setting node is transformed and no element is written
            // for the Input itself.
            this.Transformer.Transform(settingNode);

            return true;
        }
    }
}
