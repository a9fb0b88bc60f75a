using System.Windows.Controls;
using System.Xml;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Class which allows to transform a "RichTextInputSetting" of the PAML screen in a XAML controls which permit to input formatted text data.
	/// </summary>
	public class RichTextInputSettingTemplate : InputSettingTemplate
	{
		/// <summary>
		/// Determines if node is a RichTextInputSetting.
		/// </summary>
		/// <param name="node">The node to match as RichTextInputSetting node</param>
		/// <returns>True if node is a RichTextInputSetting, false otherwise</returns>
		protected override bool Match(XmlNode node)
		{
			// Matches on exact node name only.
			return node.Name == PamlLanguage.RichTextInputSetting;
		}

		/// <summary>
		/// Transform the PAML input to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input</param>
		/// <param name="valueNode">The node which contains all bindings properties </param>
		protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
		{
			// Derives straight from the base template, so no Information, TextAlignment or
			// TextWrapping is written.
			PamlHelper.WriteStartElement<ExtendedRichTextBox>(Transformer);

			PamlHelper.WriteControlProperties(Transformer, parentNode);
			// Resolves to the base implementation, which writes nothing.
			this.WriteInputProperties(node);

			//Write common properties

			if (node.Attributes["AcceptsReturn"] != null)
			{
				PamlHelper.WriteProperty(Transformer, System.Windows.Controls.Primitives.TextBoxBase.AcceptsReturnProperty.Name, node.Attributes["AcceptsReturn"].Value);
			}

            // The value is bound to the formatted text property, and no maximum length is passed.
            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(ExtendedRichTextBox.FormatedTextProperty.Name), valueNode);
            PamlHelper.SetPamlPathProperty(Transformer, parentNode);
			PamlHelper.WriteContextMenu<ExtendedRichTextBox>(Transformer, parentNode);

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
			PamlHelper.WriteStartElement<ExtendedDataGridRichTextColumn>(Transformer);

			this.WriteColumnProperties(parentNode, valueNode);
			this.WriteInputColumnProperties(node, parentNode);

			// Columns bind through Binding without a maximum length.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(PamlLanguage.Binding), valueNode);

			PamlHelper.WriteEndElement(Transformer);
		}
	}
}
