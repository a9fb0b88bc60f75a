using System.Xml;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Base class for all text based input settings. (Text, Double, Decimal, Integer...)
	/// </summary>
	public abstract class TextBaseInputSettingTemplate : InputSettingTemplate
	{
		#region Write Common Properties

		/// <summary>
		/// Writes input properties from Projet.Xams\src\Paml\Declarations.PAML.xml file from LanlavikPaml Definitions assembly
		/// </summary>
		/// <param name="settingNode">The input setting node</param>
		/// <param name="parentNode">The parent input node</param>
		protected override void WriteInputProperties(XmlNode settingNode, XmlNode parentNode = null)
		{
			// Rejects a null setting before any property is written.
			if (settingNode == null)
			{
				throw new System.ArgumentNullException(nameof(settingNode));
			}

			// Null is passed on purpose; the base does not use the parent node.
			base.WriteInputProperties(settingNode, null);

			// Information and TextAlignment are copied only when present, leaving the control
			// defaults otherwise.
			if (settingNode.Attributes["Information"] != null)
			{
				PamlHelper.WriteProperty(Transformer, PamlLanguage.Information, settingNode.Attributes["Information"].Value);
			}

			if (settingNode.Attributes["TextAlignment"] != null)
			{
				PamlHelper.WriteProperty(Transformer, PamlLanguage.TextAlignment, settingNode.Attributes["TextAlignment"].Value);
			}
		}

		/// <summary>
		/// Writes input column properties from Projet.Xams\src\Paml\Declarations.PAML.xml
		/// </summary>
		/// <param name="settingNode">The input setting node</param>
		/// <param name="parentNode">The parent input node</param>
		protected override void WriteInputColumnProperties(XmlNode settingNode, XmlNode parentNode)
		{
			base.WriteInputColumnProperties(settingNode, parentNode);

			// Columns take TextAlignment but not Information.
			if (settingNode.Attributes["TextAlignment"] != null)
			{
				PamlHelper.WriteProperty(Transformer, PamlLanguage.TextAlignment, settingNode.Attributes["TextAlignment"].Value);
			}
		}

		#endregion
	}
}
