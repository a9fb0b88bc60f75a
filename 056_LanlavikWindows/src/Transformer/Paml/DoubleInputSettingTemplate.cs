using System;
using System.Windows.Controls;
using System.Xml;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Class which allows to transform a "DoubleInputSetting" of the PAML screen in XAML controls which permit to input double data.
	/// </summary>
	public class DoubleInputSettingTemplate : TextBaseInputSettingTemplate
	{
		/// <summary>
		/// Determines if node is a DoubleInputSetting.
		/// </summary>
		/// <param name="node">The node to match as DoubleInputSetting node</param>
		/// <returns>True if node is a DoubleInputSetting, false otherwise</returns>
		protected override bool Match(XmlNode node)
		{
			// Matches on exact node name only.
			return node.Name == PamlLanguage.DoubleInputSetting;
		}

		/// <summary>
		/// Transform the PAML input to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input</param>
		/// <param name="valueNode">The node which contains all bindings properties </param>
		protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
		{
			PamlHelper.WriteStartElement<ExtendedTextBox>(Transformer);

			PamlHelper.WriteControlProperties(Transformer, parentNode);
			this.WriteInputProperties(node);

			// The text type marks this text box for double input; the value binding is still
			// written as Text.
			PamlHelper.WriteProperty(Transformer, ExtendedTextBox.TextTypeProperty.Name, TextType.Double.ToString());
			
			// Binding and maximum length are the same as a plain text input.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(TextBox.TextProperty.Name) { MaxLengthPropertyName = TextBox.MaxLengthProperty.Name }, valueNode);
            // The PAML path points at the parent input node.
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
			PamlHelper.WriteContextMenu<ExtendedTextBox>(Transformer, parentNode);

			PamlHelper.WriteEndElement(Transformer);
		}

		/// <summary>
		/// Transform the PAML input column to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input column</param>
		/// <param name="valueNode">The node which contains all bindings properties </param>
		protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
		{
			PamlHelper.WriteStartElement<ExtendedDataGridTextColumn>(Transformer);

			this.WriteColumnProperties(parentNode, valueNode);
			this.WriteInputColumnProperties(node, parentNode);

			// The column is a text column tagged as double input through its text type.
			PamlHelper.WriteProperty(Transformer, ExtendedDataGridTextColumn.TextTypeProperty.Name, TextType.Double.ToString());
			// Columns bind through Binding and carry the maximum length.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(PamlLanguage.Binding) { MaxLengthPropertyName = ExtendedDataGridTextColumn.MaxLengthProperty.Name }, valueNode);

			PamlHelper.WriteEndElement(Transformer);
		}
	}
}
