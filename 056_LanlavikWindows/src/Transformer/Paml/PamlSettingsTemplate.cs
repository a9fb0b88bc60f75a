/*
 * Turns PAML input setting elements (currency, integer, date, boolean, list, radio and label) into
 * WPF controls in the generated XAML, either as a standalone input or as a data grid column. Each
 * setting template's Match checks the element name. TransformToInput or TransformToInputColumn
 * then opens an element of the matching control type, writes control or column properties, input
 * properties from the setting node, type-specific properties and the value from the value node,
 * and closes the element through PamlHelper. Radio and label settings have no column form and
 * throw if asked for one. SearchControlTemplate instead handles a SearchControl node itself and
 * transforms its children in between.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Controls;
using Lanlavik.Transformer.Paml;
using System.Xml;
using System.Windows;

namespace Lanlavik.Windows.Transformer.Paml
{
    /// <summary>
    /// Currency field on an ExtendedTextBox whose TextType is Double, with a display format taken
    /// from the setting's Format attribute or 0.00 by default.
    /// </summary>
    public class CurrencyInputSettingTemplate : TextBaseInputSettingTemplate
    {

        protected override bool Match(XmlNode node)
        {
            return node.Name == "CurrencyInputSetting";
        }

        /// <summary>
        /// Writes the standalone form; every property write sits between WriteStartElement and
        /// WriteEndElement, since they all target the element opened first.
        /// </summary>
        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedTextBox>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node);
            PamlHelper.WriteProperty(Transformer, "TextType", "Double");
            // A Format on the setting node is written as FormatText; without it FormatText falls
            // back to 0.00, so a currency input with no Format still gets a two-decimal format.
            if (node.Attributes["Format"] != null)
            {
                PamlHelper.WriteProperty(Transformer, node, "Format", "FormatText");
            }
            else
            {
                PamlHelper.WriteProperty(Transformer, "FormatText", "0.00");
            }
            // The value binds to Text, and MaxLengthPropertyName gives WriteValueProperty the name
            // of the text box's MaxLength property to go with it.
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(TextBox.TextProperty.Name) { MaxLengthPropertyName = TextBox.MaxLengthProperty.Name }, valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            // The context menu is written last, after the path property and just before the
            // element is closed.
            PamlHelper.WriteContextMenu<ExtendedTextBox>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        /// <summary>
        /// Column form for data grids: column properties come from both the parent and value nodes,
        /// and the value goes to the column's Binding rather than to Text.
        /// </summary>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridTextColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteProperty(Transformer, "TextType", "Double");
            if (node.Attributes["Format"] != null)
            {
                PamlHelper.WriteProperty(Transformer, node, "Format", "FormatText");
            }
            else
            {
                PamlHelper.WriteProperty(Transformer, "FormatText", "0.00");
            }
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("Binding") { MaxLengthPropertyName = ExtendedDataGridTextColumn.MaxLengthProperty.Name }, valueNode);
            PamlHelper.WriteEndElement(Transformer);
        }
    }
    /// <summary>
    /// Integer field: same sequence as the currency template, with TextType Integer and no format
    /// handling.
    /// </summary>
    public class IntInputSettingTemplate : TextBaseInputSettingTemplate
    {

        protected override bool Match(XmlNode node)
        {
            return node.Name == "IntInputSetting";
        }

        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedTextBox>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node);
            PamlHelper.WriteProperty(Transformer, "TextType", "Integer");
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(TextBox.TextProperty.Name) { MaxLengthPropertyName = TextBox.MaxLengthProperty.Name }, valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteContextMenu<ExtendedTextBox>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridTextColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteProperty(Transformer, "TextType", "Integer");
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("Binding") { MaxLengthPropertyName = ExtendedDataGridTextColumn.MaxLengthProperty.Name }, valueNode);
            PamlHelper.WriteEndElement(Transformer);
        }
    }
    /// <summary>
    /// Date field on ExtendedDatePicker; it derives from InputSettingTemplate directly rather than
    /// from the text-based base used by the numeric templates.
    /// </summary>
    public class DateInputSettingTemplate : InputSettingTemplate
    {
        protected override bool Match(XmlNode node)
        {
            return node.Name == "DateInputSetting";
        }


        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDatePicker>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node);
            // TextWrapping and AcceptsReturn are copied from the setting node only when present,
            // under the TextBox property names, so an absent attribute writes nothing.
            if (node.Attributes["TextWrapping"] != null)
                PamlHelper.WriteProperty(Transformer, TextBox.TextWrappingProperty.Name, node.Attributes["TextWrapping"].Value);
            if (node.Attributes["AcceptsReturn"] != null)
                PamlHelper.WriteProperty(Transformer, TextBoxBase.AcceptsReturnProperty.Name, node.Attributes["AcceptsReturn"].Value);
            // The value binds to SelectedDate and, unlike the text templates, no
            // MaxLengthPropertyName is set.
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(DatePicker.SelectedDateProperty.Name), valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteContextMenu<ExtendedDatePicker>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            // Column form uses ExtendedDataGridDatePickerColumn and binds through Binding;
            // TextWrapping and AcceptsReturn are not carried over here.
            PamlHelper.WriteStartElement<ExtendedDataGridDatePickerColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("Binding"), valueNode);
            PamlHelper.WriteEndElement(Transformer);
        }
    }
    /// <summary>
    /// prise en charge des boutons à bascule isolés (cased à cocher)
    /// </summary>
    public class BoolInputSettingTemplate : InputSettingTemplate
    {
        /// <summary>
        /// Reports true because this template writes the label itself, into the check box Content
        /// in TransformToInput.
        /// </summary>
        public override bool LabelIsInternal
        {
            get { return true; }
        }

        protected override bool Match(XmlNode node)
        {
            return node.Name == "BoolInputSetting";
        }

        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedCheckBox>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node);
            // The label built from the parent and value nodes becomes the check box Content.
            WriteLabelProperty(parentNode, valueNode, "Content");
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(ToggleButton.IsCheckedProperty.Name), valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteContextMenu<ExtendedCheckBox>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            // Column form: a check box column bound through Binding, with no label written.
            PamlHelper.WriteStartElement<ExtendedDataGridCheckBoxColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("Binding"), valueNode);
            PamlHelper.WriteEndElement(Transformer);
        }
    }
    /// <summary>
    /// Single-choice list: a Lookup whose SelectedKey carries the value.
    /// </summary>
    public class ListSingleInputSettingTemplate : ListBaseInputSettingTemplate
    {

        protected override bool Match(XmlNode node)
        {
            return node.Name == "ListSingleInputSetting";
        }

        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<Lookup>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            // Unlike the text, date and boolean templates, the value and path property are written
            // here before WriteInputProperties.
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(Lookup.SelectedKeyProperty.Name) { MaxLengthPropertyName = Lookup.MaxLengthProperty.Name }, valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            WriteInputProperties(node);
            PamlHelper.WriteContextMenu<Lookup>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridLookupColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            // The column binds SelectedKeyBinding instead of Binding, and the value is written
            // before WriteInputColumnProperties.
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("SelectedKeyBinding"), valueNode);
            WriteInputColumnProperties(node, parentNode);

            PamlHelper.WriteEndElement(Transformer);
        }
    }
    /// <summary>
    /// Multi-choice list: same sequence as the single-choice template, but the value goes to
    /// SelectedKeys, and to SelectedKeysBinding in the column form.
    /// </summary>
    public class ListMultiInputSettingTemplate : ListBaseInputSettingTemplate
    {

        protected override bool Match(XmlNode node)
        {
            return node.Name == "ListMultiInputSetting";
        }

        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<Lookup>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(Lookup.SelectedKeysProperty.Name) { MaxLengthPropertyName = Lookup.MaxLengthProperty.Name }, valueNode);

            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            WriteInputProperties(node);
            PamlHelper.WriteContextMenu<Lookup>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridLookupColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("SelectedKeysBinding"), valueNode);
            WriteInputColumnProperties(node, parentNode);

            PamlHelper.WriteEndElement(Transformer);
        }
    }
    /// <summary>
    /// Radio button built on the boolean template, so it inherits LabelIsInternal as true and
    /// writes its label into Content the same way.
    /// </summary>
    public class RadioInputSettingTemplate : BoolInputSettingTemplate
    {
        protected override bool Match(XmlNode node)
        {
            return node.Name == "RadioInputSetting";
        }

        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedRadioButton>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node);
            // GroupName is copied only when given; in WPF, radio buttons that share a group name
            // are mutually exclusive.
            if (node.Attributes["GroupName"] != null)
                PamlHelper.WriteProperty(Transformer, RadioButton.GroupNameProperty.Name, node.Attributes["GroupName"].Value);
            WriteLabelProperty(parentNode, valueNode, "Content");
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(ToggleButton.IsCheckedProperty.Name), valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            PamlHelper.WriteContextMenu<ExtendedRadioButton>(Transformer, parentNode, "i");
            PamlHelper.WriteEndElement(Transformer);
        }

        /// <summary>
        /// There is no radio button column, so asking for the column form always throws
        /// InvalidOperationException.
        /// </summary>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            throw new InvalidOperationException("RadioInputSetting cannot be the setting of an InputColumn since RadioButton Column doesn't exist !");
        }
    }

    /// <summary>
    /// Handles SearchControl nodes directly rather than as an input setting; any other node name
    /// returns false with nothing written.
    /// </summary>
    public class SearchControlTemplate : SearchControlTemplateBase<PamlToXamlTransformer>
    {

        public override bool Transform(XmlNode node)
        {
            if (node.Name != "SearchControl")
            {
                return false;
            }
            PamlHelper.WriteStartElement<SearchControl>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, node);
            // TargetGrid names a grid element; e.g. TargetGrid="OrdersGrid" writes the
            // AttachedDataGrid property as {Binding ElementName=OrdersGrid}, linking the search to
            // that grid by name.
            if (node.Attributes["TargetGrid"] != null)
            {
                PamlHelper.WriteProperty(Transformer, QueryControl.AttachedDataGridProperty.Name, "{Binding ElementName=" + node.Attributes["TargetGrid"].Value + "}");
            }
            // The node's SearchText attribute feeds the Criteria property.
            PamlHelper.WriteProperty(Transformer, node, "SearchText", QueryControl.CriteriaProperty.Name);
            PamlHelper.SetPamlPathProperty(Transformer, node);
            // Children are transformed through the transformer inside the open element. The
            // SearchControl.ContextMenu child is skipped and left to WriteContextMenu below, which
            // receives the same node.
            foreach (XmlNode item in node.ChildNodes)
            {
                if (item.Name == "SearchControl.ContextMenu")
                {
                    continue;
                }
                Transformer.Transform(item);
            }
            PamlHelper.WriteContextMenu<SearchControl>(Transformer, node, "i");
            PamlHelper.WriteEndElement(Transformer);
            return true;
        }
    }

    /// <summary>
    /// Read-only label on an ExtendedTextBlock showing either a bound value or fixed label text; it
    /// has no column form.
    /// </summary>
    public class LabelInputSettingTemplate : InputSettingTemplate
    {

        protected override bool Match(XmlNode node)
        {
            return node.Name == "LabelInputSetting";
        }
        public override bool LabelIsInternal
        {
            get { return true; }
        }


        /// <summary>
        /// Adds HorizontalAlignment from parentNode as HorizontalContentAlignment on top of the
        /// base input properties; the base call receives only the setting node.
        /// </summary>
        protected override void WriteInputProperties(XmlNode settingNode, System.Xml.XmlNode parentNode = null)
        {
            base.WriteInputProperties(settingNode);
            PamlHelper.WriteProperty(Transformer, parentNode, "HorizontalAlignment", "HorizontalContentAlignment");
        }

        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedTextBlock>(Transformer, "i");
            PamlHelper.WriteControlProperties(Transformer, parentNode);

            #region specific properties
            // Defaults apply only where the parent node lacks the attribute, e.g. no Padding gives
            // 5,4,5,4 while an explicit Padding is left alone; a null parent skips all four
            // defaults.
            if (parentNode != null)
            {
                if (parentNode.Attributes[Control.PaddingProperty.Name] == null) { PamlHelper.WriteProperty(Transformer, Control.PaddingProperty.Name, "5,4,5,4"); }
                if (parentNode.Attributes[FrameworkElement.HorizontalAlignmentProperty.Name] == null) { PamlHelper.WriteProperty(Transformer, FrameworkElement.HorizontalAlignmentProperty.Name, "Stretch"); }
                if (parentNode.Attributes[FrameworkElement.VerticalAlignmentProperty.Name] == null) { PamlHelper.WriteProperty(Transformer, FrameworkElement.VerticalAlignmentProperty.Name, "Stretch"); }
                if (parentNode.Attributes[TextBlock.TextAlignmentProperty.Name] == null) { PamlHelper.WriteProperty(Transformer, TextBlock.TextAlignmentProperty.Name, "Left"); }
            }
            // LabelDecoration becomes TextDecorations unless it is Normal, e.g. Underline writes
            // TextDecorations as Underline, and Normal writes nothing.
            if (parentNode != null && parentNode.Attributes["LabelDecoration"] != null && parentNode.Attributes["LabelDecoration"].Value != "Normal")
            {
                PamlHelper.WriteProperty(Transformer, "TextDecorations", parentNode.Attributes["LabelDecoration"].Value);
            }
            // The parent's Label attributes map onto the text block's own text properties, e.g.
            // LabelWeight to FontWeight and LabelWidth to Width.
            PamlHelper.WriteProperty(Transformer, parentNode, "LabelWrapping", "TextWrapping");
            PamlHelper.WriteProperty(Transformer, parentNode, "LabelWeight", "FontWeight");
            PamlHelper.WriteProperty(Transformer, parentNode, "LabelStyle", "FontStyle");
            PamlHelper.WriteProperty(Transformer, parentNode, "LabelForeground", "Foreground");
            PamlHelper.WriteProperty(Transformer, parentNode, "LabelWidth", "Width");

            #endregion

            // Valeur en input
            if (valueNode != null && valueNode.Attributes["Path"] != null)
            {
                // A Path attribute on the value node makes the text a binding through
                // WriteValueProperty; with no value node or no Path, the label is written as fixed
                // Text instead.
                PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(TextBlock.TextProperty.Name), valueNode);
            }
            else // Valeur en dur
            {
                WriteLabelProperty(parentNode, valueNode, "Text");
            }
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
            // The context menu is written with null where the other templates pass "i".
            PamlHelper.WriteContextMenu<ExtendedTextBlock>(Transformer, parentNode, null);
            PamlHelper.WriteEndElement(Transformer);
        }

        /// <summary>
        /// No label column exists, so the column form always throws InvalidOperationException.
        /// </summary>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            throw new InvalidOperationException("LabelInputSetting cannot be the setting of an InputColumn since Label Column doesn't exist !");
        }
    }

}
