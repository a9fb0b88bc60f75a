using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using System.Globalization;
using Lanlavik.Rights;
using System.Windows.Data;
using System.Xml;
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Transformer.Paml
{
    #region Helpers

    /// <summary>
    /// Extension methods shared by all templates for writing XAML from PAML nodes; they all write
    /// to the transformer's Result writer, so calls must follow the element nesting order.
    /// </summary>
    public static class PamlHelper
    {
        #region Methods

        #region WriteStartElement, WriteEndElement, WriteProperty
        public static void WriteStartElement<T>(this PamlToXamlTransformer transformer, string prefix = null)
            where T : class
        {
            if (prefix != null)
            {
                // With a prefix the element is written as "prefix:TypeName", e.g. "i:TablePanel";
                // only the short type name is used, never the full namespace.
                transformer.Result.WriteStartElement(string.Format(CultureInfo.CurrentCulture, "{0}:{1}", prefix, typeof(T).Name));
            }
            else
            {
                transformer.Result.WriteStartElement(typeof(T).Name);
            }
        }

        public static void WriteEndElement(this PamlToXamlTransformer transformer)
        {
            transformer.Result.WriteEndElement();
        }

        public static void WriteStartElementProperty<T>(this PamlToXamlTransformer transformer, string propertyToWrite, string prefix = null)
            where T: class
        {
            if (prefix != null)
            {
                // Produces property-element syntax, e.g. "i:TablePanel.TableRows"; the caller must
                // close it with WriteEndElement.
                transformer.Result.WriteStartElement(string.Format(CultureInfo.CurrentCulture, "{0}:{1}.{2}", prefix, typeof(T).Name, propertyToWrite));
            }
            else
            {
                transformer.Result.WriteStartElement(string.Format(CultureInfo.CurrentCulture, "{0}.{1}", typeof(T).Name, propertyToWrite));
            }
        }

        /// <summary>
        /// Helper method to wrap writing attributes on targeted XML node
        /// </summary>
        /// <param name="property">Attribute Name</param>
        /// <param name="value">Attribute Value</param>
        public static void WriteProperty(this PamlToXamlTransformer transformer, string property, string value)
        {
            transformer.Result.WriteAttributeString(property, value);
        }

        /// <summary>
        /// This methods translate property from source to destination model
        /// </summary>
        /// <param name="pamlProperty">Name of the property to read</param>
        /// <param name="xamlProperty">Name of the property to write</param>
        /// <param name="prefix">Prefix of the destination property</param>
        public static void WriteProperty(this PamlToXamlTransformer transformer, XmlNode node, string pamlProperty, string xamlProperty, string prefix = null)
        {
            // A deferred value of the form "{Key}" takes precedence over the literal attribute;
            // when the attribute is absent nothing is written at all.
            string propToWrite = "";

            if (prefix != null)
            {
                propToWrite = string.Format(CultureInfo.CurrentCulture, "{0}:{1}", prefix, xamlProperty);
            }
            else
            {
                propToWrite = xamlProperty;
            }   
            // ReadDeferredProperty throws if the braces name a key that is neither a Value nor an
            // InputSetting.
            XmlNode valueNode = ReadDeferredProperty(transformer, node, pamlProperty) as XmlNode;
            if (valueNode != null)
            {
                WriteValueProperty(transformer, new ValuePropertyName(propToWrite), valueNode);
            }
            else if (node.Attributes[pamlProperty] != null)
            {
                WriteProperty(transformer, propToWrite, node.Attributes[pamlProperty].Value);
            }
        }

        /// <summary>
        /// WriteDynamicResourceProperty is the equivalent of WriteProperty, but uses a DynamicResource property for the formating section of the Xaml document.
        /// </summary>
        /// <param name="pamlProperty">The property of the node that corresponds to the value to transform.</param>
        /// <param name="xamlProperty">The name of the property that will be written to xaml.</param>
        public static void WriteDynamicResourceProperty(this PamlToXamlTransformer transformer, XmlNode node, string pamlProperty, string xamlProperty)
        {
            if (node.Attributes[pamlProperty] != null)
            {
                // The attribute value is used as the resource key, e.g. Background="Brush1"
                // becomes "{DynamicResource Brush1}".
                WriteProperty(transformer, xamlProperty, "{DynamicResource " + node.Attributes[pamlProperty].Value + "}");
            }
        }

        public static void WriteFrameworkElementProperties(this PamlToXamlTransformer transformer, XmlNode node)
        {
            transformer.WriteProperty(node, "Height", FrameworkElement.HeightProperty.Name);
            transformer.WriteProperty(node, "Width", FrameworkElement.WidthProperty.Name);
            transformer.WriteProperty(node, "MinWidth", FrameworkElement.MinWidthProperty.Name);
            transformer.WriteProperty(node, "MinHeight", FrameworkElement.MinHeightProperty.Name);
            transformer.WriteProperty(node, "MaxHeight", FrameworkElement.MaxHeightProperty.Name);
            transformer.WriteProperty(node, "MaxWidth", FrameworkElement.MaxWidthProperty.Name);
            transformer.WriteProperty(node, "HorizontalAlignment", FrameworkElement.HorizontalAlignmentProperty.Name);
            transformer.WriteProperty(node, "VerticalAlignment", FrameworkElement.VerticalAlignmentProperty.Name);
            transformer.WriteProperty(node, "ToolTip", FrameworkElement.ToolTipProperty.Name);
            // IndexedName maps to x:Uid, so it needs the x namespace declared on the root, as
            // FormTemplate does.
            transformer.WriteProperty(node, "IndexedName", UIElement.UidProperty.Name, "x");
            transformer.WriteAccessibilityProperty(node);

            // ColumnSpan becomes the attached property i:TablePanel.ColSpan and only has effect
            // inside a TablePanel row.
            transformer.WriteProperty(node, "ColumnSpan", "TablePanel.ColSpan", "i");
        }

        /// <summary>
        /// Converts the Paml Accessibility property into the correct DataLink and rights properties for Xaml.
        /// </summary>
        public static void WriteAccessibilityProperty(this PamlToXamlTransformer transformer, XmlNode node)
        {
            if (node != null)
            {
                if (node.Attributes["Accessibility"] != null)
                {
                    string value = node.Attributes["Accessibility"].Value;
                    // Gets the InputValue or InputSetting node if the accessibility property is a deferred property.
                    XmlNode valueNode = ReadDeferredProperty(transformer, node, "Accessibility") as XmlNode;
                    // A deferred accessibility binds both the right type and the None visibility
                    // through converters, so the same source value drives both.
                    if (valueNode != null)
                    {
                        // Writes the appropriate Path and Converter for the property. Those values don't depend on the value of the property.
                        transformer.WriteValueProperty(new ValuePropertyName("i:FunctionManager.OverrideRightType"), valueNode, "PamlAccessibilityConverter");
                        transformer.WriteValueProperty(new ValuePropertyName("i:FunctionManager.DefaultVisibilityWithRightTypeNone"), valueNode, "PamlNoneVisibilityConverter");
                    }
                    else
                    {
                        // Deals with the constant value cases.
                        switch (value)
                        {
                            // Collapsed and Hidden are not right types: they are expressed as
                            // right type None plus the visibility to use for None.
                            case "Collapsed":
                                transformer.WriteProperty("i:FunctionManager.OverrideRightType", RightType.None.ToString());
                                transformer.WriteProperty("i:FunctionManager.DefaultVisibilityWithRightTypeNone", Visibility.Collapsed.ToString());
                                break;
                            case "Hidden":
                                transformer.WriteProperty("i:FunctionManager.OverrideRightType", RightType.None.ToString());
                                transformer.WriteProperty("i:FunctionManager.DefaultVisibilityWithRightTypeNone", Visibility.Hidden.ToString());
                                break;
                            default:
                                // The property specified is the expect enum string.
                                transformer.WriteProperty("i:FunctionManager.OverrideRightType", value);
                                break;
                        }
                    }
                }
                if (node.Attributes["CellAccessibility"] != null)
                {
                    // for datagrid column CellAccessibility can be defines in paml
                    string value = node.Attributes["CellAccessibility"].Value;
                    XmlNode valueNode = ReadDeferredProperty(transformer, node, "CellAccessibility") as XmlNode;
                    // Unlike Accessibility, a constant CellAccessibility is read but writes
                    // nothing; only the deferred form produces CellOverrideRightTypeBinding.
                    if (valueNode != null)
                    {

                        transformer.WriteValueProperty(new ValuePropertyName("CellOverrideRightTypeBinding"), valueNode, "PamlAccessibilityConverter");
                    }
                }
            }
        }

        /// <summary>
        /// WriteContextMenu is used to apply the ContextMenu property, if present in the PAML code, to the corresponding XAML control.
        /// </summary>
        public static void WriteContextMenu<T>(this PamlToXamlTransformer transformer, XmlNode node, string prefix = null)
            where T: System.Windows.FrameworkElement
        {
            // The context menu is looked up as a property element named after the node itself,
            // e.g. TablePanel.ContextMenu/ContextMenu/ContextMenu.Items.
            string nodeType = node.Name;

            // To avoid errors when the context menu property is missing.
            if (node[nodeType + ".ContextMenu"] != null && node[nodeType + ".ContextMenu"]["ContextMenu"] != null && node[nodeType + ".ContextMenu"]["ContextMenu"]["ContextMenu.Items"] != null)
            {
                transformer.WriteStartElementProperty<T>(FrameworkElement.ContextMenuProperty.Name, prefix);

                transformer.WriteStartElement<System.Windows.Controls.ContextMenu>();

                foreach (XmlNode childNode in node[nodeType + ".ContextMenu"]["ContextMenu"]["ContextMenu.Items"])
                {
                    // Only ContextMenuItem children become Actions; any other child of the items
                    // list is skipped.
                    if (childNode.Name == "ContextMenuItem")
                    {
                        transformer.WriteStartElement<Lanlavik.Windows.Input.Action>("i");

                        transformer.WriteProperty(childNode, "Label", ActionBase.HeaderProperty.Name);
                        transformer.WriteProperty(childNode, "Action", ActionBase.CommandProperty.Name);
                        transformer.WriteProperty(childNode, "ActionParameter", ActionBase.CommandParameterProperty.Name);

                        transformer.WriteEndElement();
                    }
                }
                
                // The first call closes ContextMenu, the second closes the property element opened
                // above.
                transformer.WriteEndElement();
                transformer.WriteEndElement();
            }
        }

        public static void WritePanelProperties(this PamlToXamlTransformer transformer, XmlNode node)
        {
            transformer.WriteFrameworkElementProperties(node);

            transformer.WriteProperty(node, "Background", Panel.BackgroundProperty.Name);
        }

        public static void WriteControlProperties(this PamlToXamlTransformer transformer, XmlNode node)
        {
            transformer.WriteFrameworkElementProperties(node);

            transformer.WriteProperty(node, "Background", Control.BackgroundProperty.Name);
            transformer.WriteProperty(node, "Foreground", Control.ForegroundProperty.Name);
        }

        public static void WriteHeaderedContentControlProperties(this PamlToXamlTransformer transformer, XmlNode node)
        {
            transformer.WriteControlProperties(node);

            transformer.WriteProperty(node, "Label", HeaderedContentControl.HeaderProperty.Name);
        }
        #endregion

        #region WriteValueProperty
        /// <summary>
        /// Returns the Value or InputSetting node for an attribute written as "{Key}", e.g.
        /// "{Amount}" looks up "Amount"; null for absent or plain attributes.
        /// </summary>
        public static object ReadDeferredProperty(this PamlToXamlTransformer transformer, XmlNode node, string propertyName)
        {
            if (node.Attributes[propertyName] == null)
            {
                return null;
            }

            string valueHash = node.Attributes[propertyName].Value;

            if (!valueHash.StartsWith("{", StringComparison.OrdinalIgnoreCase) || !valueHash.EndsWith("}", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            string keyName = valueHash.Substring(1, valueHash.Length - 2);
            XmlNode valueNode = null;
            // Values are searched before InputSettings, so a key present in both resolves to the
            // Value.
            if (transformer.Values.TryGetValue(keyName, out valueNode))
            {
                return valueNode;
            }
            else
            {
                XmlNode settingNode = null;
                if (transformer.InputSettings.TryGetValue(keyName, out settingNode))
                {
                    return settingNode;
                }
                else
                {
                    throw new InvalidOperationException("You've asked for a key \"" + keyName + "\" that does not correspond to a known Value or InputSetting !");
                }
            }
        }

        /// <summary>
        /// Writes nothing when the value node has no Path or MaxLength attribute; each output
        /// property is skipped when its name is empty.
        /// </summary>
        public static void WriteValueProperty(this PamlToXamlTransformer transformer, ValuePropertyName propertyNames, XmlNode valueNode, string converterName = null)
        {
            if (valueNode != null && propertyNames != null)
            {
                if (!string.IsNullOrEmpty(propertyNames.BindingPropertyName))
                {
                    if (valueNode.Attributes["Path"] != null)
                    {
                        // Builds e.g. "{i:DataLink Customer.Name, Converter={StaticResource
                        // PamlAccessibilityConverter}}"; the converter resource must exist in the
                        // loaded XAML.
                        string dataLink = "{i:DataLink " + valueNode.Attributes["Path"].Value;

                        if (!string.IsNullOrEmpty(converterName))
                        {
                            dataLink += ", Converter={StaticResource " + converterName + "}";
                        }

                        dataLink += "}";

                        transformer.WriteProperty(propertyNames.BindingPropertyName, dataLink);
                    }
                }

                if (!string.IsNullOrEmpty(propertyNames.MaxLengthPropertyName))
                {
                    if (valueNode.Attributes["MaxLength"] != null)
                    {
                        transformer.WriteProperty(propertyNames.MaxLengthPropertyName, valueNode.Attributes["MaxLength"].Value);
                    }
                }
            }
        }
        #endregion

        #region PamlPath
        /// <summary>
        /// Static, so the setting applies to every transformer in the process rather than to one
        /// run.
        /// </summary>
        private static bool _hasPamlPath = false;
        /// <summary>
        /// Default value is false
        /// </summary>
        public static bool HasPamlPath
        {
            get { return _hasPamlPath; }
            set { _hasPamlPath = value; }
        }


        /// <summary>
        /// Set xaml property to a unique path
        /// This path is based on names i.e. [grandparentname].[parentname].[nodename]
        /// This path return unique name by setting every node name as ICollection (with the suffix "_" + position on parent)
        /// </summary>
        /// <param name="node">data xml to read</param>
        public static void SetPamlPathProperty(this PamlToXamlTransformer transformer, XmlNode node)
        {
            if (HasPamlPath)
            {
                if (node == null)
                {
                    return;
                }
                string uniqueName;
                XmlNode currentNode = node;
                StringBuilder path = new StringBuilder();
                // The path is built leaf first and each ancestor is prepended, e.g.
                // "[Form_0].[TablePanel_1].[Input_0]".
                path.Append(string.Format(CultureInfo.InvariantCulture, "[{0}]", GetUniqueName(currentNode)));

                currentNode = currentNode.ParentNode;
                // Stops below the Paml root and at the document node, so neither appears in the
                // path.
                while (currentNode != null && currentNode.ParentNode != null && currentNode.Name != "Paml")
                {
                    uniqueName = GetUniqueName(currentNode);
                    // A null name is only possible for a node without a parent, which the loop
                    // condition already excludes.
                    if (uniqueName != null)
                    {
                        path.Insert(0, string.Format(CultureInfo.InvariantCulture, "[{0}].", uniqueName));
                    }

                    currentNode = currentNode.ParentNode;
                }

                transformer.WriteProperty("i:" + typeof(PamlHelper).Name + "." + PamlHelper.PamlPathProperty.Name, path.ToString());
            }
        }

        /// <summary>
        /// return unique name by setting every node name as ICollection (with the suffix "_" + position on parent)
        /// </summary>
        private static string GetUniqueName(XmlNode node)
        {
            XmlNode parentNode = node.ParentNode;
            if (parentNode != null)
            {
                int siblingCount = 0;
                foreach (XmlNode sibling in parentNode.ChildNodes)
                {
                    if (sibling == node)
                    {
                        return node.Name + "_" + siblingCount.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (sibling.Name == node.Name)
                    {
                        siblingCount++;
                    }
                }
            }
            return null;
        }

        #region dependency property PamlPathProperty
        public static readonly DependencyProperty PamlPathProperty = DependencyProperty.RegisterAttached("PamlPath"
                                                                                , typeof(string), typeof(PamlHelper), new PropertyMetadata(""));

        public static string GetPamlPath(DependencyObject obj)
        {
            return (string)obj.GetValue(PamlPathProperty);
        }

        public static void SetPamlPath(DependencyObject obj, string value)
        {
            obj.SetValue(PamlPathProperty, value);
        } 
        #endregion

        #endregion PamlPath

        #endregion Methods
    }

    public class ValuePropertyName
    {
        #region Constructors

        public ValuePropertyName(string bindingPropertyName)
        {
            BindingPropertyName = bindingPropertyName;
        }

        #endregion

        #region Properties

        public string BindingPropertyName { get; set; }
        public string MaxLengthPropertyName { get; set; }

        #endregion
    }

    /// <summary>
    /// A non-string value makes the cast throw; a null value gives None.
    /// </summary>
    public class PamlAccessibilityConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts the value of type PamlAccessibility from Paml into the RightType expected by FunctionManager.
        /// The value is expected to be one of the strings "ReadWrite", "ReadOnly" and "None"; any other string gives None.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string valueString = (string)value;

            switch (valueString)
            {
                case "ReadWrite":
                    return RightType.Update;
                case "ReadOnly":
                    return RightType.ReadOnly;
                default:
                    return RightType.None;
            }
        }

        /// <summary>
        /// This converter is meant to be used in binding, on read-only properties, and is therefore not designed to have its conversion reversed.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This converter is meant to be used in binding, on read-only properties, and is therefore not designed to have its conversion reversed.
            throw new NotSupportedException();
        }

        #endregion Methods
    }

    public class PamlNoneVisibilityConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts the Paml Accessibility property into a Visibility. What is returned by this method indicates what behaviour the control
        /// should have when rights are None. It is never useful if the control should have RightType.ReadOnly.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string valueString = (string)value;

            switch (valueString)
            {
                case "Hidden":
                    return Visibility.Hidden;
                case "Collapsed":
                    return Visibility.Collapsed;
                default:
                    // Falls back to the registered default of FunctionManager so unspecified
                    // values behave as if the property were not set.
                    return FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.DefaultMetadata.DefaultValue;
            }
        }

        /// <summary>
        /// This converter is meant to be used in binding, on read-only properties, and is therefore not designed to have its conversion reversed.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This converter is meant to be used in binding, on read-only properties, and is therefore not designed to have its conversion reversed.
            throw new NotSupportedException();
        }

        #endregion Methods
    }
    #endregion Helpers
}
