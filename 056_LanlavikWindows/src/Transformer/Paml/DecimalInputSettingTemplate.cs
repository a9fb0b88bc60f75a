using System;
using System.Windows.Controls;
using System.Xml;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Class which allows to transform a "DecimalInputSetting" of the PAML screen in XAML controls which permit to input decimal data.
	/// </summary>
	public class DecimalInputSettingTemplate : TextBaseInputSettingTemplate
	{
		/// <summary>
		/// Determines if node is a DecimalInputSetting.
		/// </summary>
		/// <param name="node">The node to match as DecimalInputSetting node</param>
		/// <returns>True if node is a DecimalInputSetting, false otherwise</returns>
		protected override bool Match(XmlNode node)
		{
			// Matches on exact node name only.
			return node.Name == PamlLanguage.DecimalInputSetting;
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

			// The text type marks this text box for decimal input; everything else matches the
			// double template.
			PamlHelper.WriteProperty(Transformer, ExtendedTextBox.TextTypeProperty.Name, TextType.Decimal.ToString());
		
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

			// The column is a text column tagged as decimal input through its text type.
			PamlHelper.WriteProperty(Transformer, ExtendedDataGridTextColumn.TextTypeProperty.Name, TextType.Decimal.ToString());
			// Columns bind through Binding and carry the maximum length.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(PamlLanguage.Binding) { MaxLengthPropertyName = ExtendedDataGridTextColumn.MaxLengthProperty.Name }, valueNode);

			PamlHelper.WriteEndElement(Transformer);
		}
	}
}
