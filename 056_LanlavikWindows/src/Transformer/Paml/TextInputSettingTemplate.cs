using System.Windows.Controls;
using System.Xml;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Class which allows to transform a "TextInputSetting" of the PAML screen in a XAML controls which permit to input text data.
	/// </summary>
	public class TextInputSettingTemplate : TextBaseInputSettingTemplate
	{
		/// <summary>
		/// Determines if node is a TextInputSetting.
		/// </summary>
		/// <param name="node">The node to match as TextInputSetting node</param>
		/// <returns>True if node is a TextInputSetting, false otherwise</returns>
		protected override bool Match(XmlNode node)
		{
			// Matches on exact node name, so other setting types fall through to their own
			// templates.
			return node.Name == PamlLanguage.TextInputSetting;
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

			// Control properties come from the parent input node, while input properties come from
			// the setting node.
			PamlHelper.WriteControlProperties(Transformer, parentNode);
			// Called without a parent, which the text base accepts.
			this.WriteInputProperties(node);

			//Write common properties
			if (node.Attributes["TextWrapping"] != null)
			{
				PamlHelper.WriteProperty(Transformer, TextBox.TextWrappingProperty.Name, node.Attributes["TextWrapping"].Value);
			}

			if (node.Attributes["AcceptsReturn"] != null)
			{
				PamlHelper.WriteProperty(Transformer, System.Windows.Controls.Primitives.TextBoxBase.AcceptsReturnProperty.Name, node.Attributes["AcceptsReturn"].Value);
			}
			
			// The value binding targets Text, with the maximum length taken from the value node
			// written to MaxLength.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(TextBox.TextProperty.Name) { MaxLengthPropertyName = TextBox.MaxLengthProperty.Name }, valueNode);
            // The PAML path points at the parent input, not at the setting node.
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

			// Common column properties are written before the value binding so the header and name
			// sit with the other column attributes.
			this.WriteColumnProperties(parentNode, valueNode);
			this.WriteInputColumnProperties(node, parentNode);

			// Columns bind through the Binding property instead of Text, still carrying a maximum
			// length.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(PamlLanguage.Binding) { MaxLengthPropertyName = ExtendedDataGridTextColumn.MaxLengthProperty.Name }, valueNode);

			PamlHelper.WriteEndElement(Transformer);
		}
	}
}
