/*
 * Builds the XAML properties shared by lookup-style input settings, for both a standalone input
 * control and a data grid column. Each override first runs the base class's writes, then copies
 * the setting's DisplayMode and InputMode attributes. It then either copies a literal Kind
 * attribute or writes a nested kind element whose type depends on SearchMode and which carries
 * ListId and IsNullable. Both methods must run while the control or column element is still open
 * on the Transformer, since they only add to it.
 */
using System.Xml;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Base class for all list based input settings. (Lookup, LookupEdit)
	/// </summary>
	public abstract class ListBaseInputSettingTemplate : InputSettingTemplate
	{
		#region Write Common Properties

		/// <summary>
		/// Writes input properties from Projet.Xams\src\Paml\Declarations.PAML.xml file from LanlavikPaml Definitions assembly
		/// </summary>
		/// <param name="settingNode">The input setting node</param>
		/// <param name="parentNode">The parent input node</param>
		protected override void WriteInputProperties(XmlNode settingNode, XmlNode parentNode = null)
		{
			// The null check comes first because every step below reads settingNode.Attributes.
			if (settingNode == null)
			{
				throw new System.ArgumentNullException(nameof(settingNode));
			}

			// parentNode is deliberately passed as null; the InputSettingTemplate version of this
			// method writes nothing.
			base.WriteInputProperties(settingNode, null);

			if (settingNode.Attributes["DisplayMode"] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, PamlLanguage.DisplayMode, settingNode.Attributes["DisplayMode"].Value);
			}

            if (settingNode.Attributes["InputMode"] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, PamlLanguage.InputMode, settingNode.Attributes["InputMode"].Value);
			}

			// An explicit Kind attribute wins outright: no kind element is built, so SearchMode,
			// ListId and IsNullable are not written at all in that case.
			if (settingNode.Attributes["Kind"] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, PamlLanguage.Kind, settingNode.Attributes["Kind"].Value);
			}
			else
			{
				// This opens the Kind property element on Lookup; the kind object chosen below
				// becomes its content.
				PamlHelper.WriteStartElementProperty<Lookup>(this.Transformer, Lookup.KindProperty.Name);
				if (settingNode.Attributes["SearchMode"] != null)
				{
					// For example, SearchMode="Filter" gives DynamicLookupKindWithFilterPlugin,
					// while an unrecognised value such as "None" falls back to plain
					// DynamicLookupKind, the same as when the attribute is absent.
					switch (settingNode.Attributes["SearchMode"].Value)
					{
						case "Search":
							PamlHelper.WriteStartElement<DynamicLookupKindWithSearchPlugin>(this.Transformer);
							break;
						case "Filter":
							PamlHelper.WriteStartElement<DynamicLookupKindWithFilterPlugin>(this.Transformer);
							break;
						default:
							PamlHelper.WriteStartElement<DynamicLookupKind>(this.Transformer);
							break;
					}
				}
				else
				{
					PamlHelper.WriteStartElement<DynamicLookupKind>(this.Transformer);
				}
                // ListId and IsNullable are written while the kind element is open, so they set
                // properties on the kind object rather than on the control.
                if (settingNode.Attributes["ListId"] != null)
				{
					PamlHelper.WriteProperty(this.Transformer, PamlLanguage.ListId, settingNode.Attributes["ListId"].Value);
				}

				if (settingNode.Attributes["IsNullable"] != null)
				{
					PamlHelper.WriteProperty(this.Transformer, PamlLanguage.IsNullable, settingNode.Attributes["IsNullable"].Value);
				}

				// Two end elements are needed: the first closes the kind object and the second
				// closes the Kind property element.
				PamlHelper.WriteEndElement(this.Transformer);
				PamlHelper.WriteEndElement(this.Transformer);
			}
		}

		/// <summary>
		/// Writes input column properties from Projet.Xams\src\Paml\Declarations.PAML.xml
		/// </summary>
		/// <param name="settingNode">The input setting node</param>
		/// <param name="parentNode">The parent input node</param>
		protected override void WriteInputColumnProperties(XmlNode settingNode, XmlNode parentNode)
		{
			// The base call throws ArgumentNullException if either node is null and writes
			// HeaderTextWrapping, before settingNode is read here.
			base.WriteInputColumnProperties(settingNode, parentNode);

			if (settingNode.Attributes["DisplayMode"] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, PamlLanguage.DisplayMode, settingNode.Attributes["DisplayMode"].Value);
			}

            if (settingNode.Attributes["InputMode"] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, PamlLanguage.InputMode, settingNode.Attributes["InputMode"].Value);
			}

			if (settingNode.Attributes["Kind"] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, PamlLanguage.Kind, settingNode.Attributes["Kind"].Value);
			}
			else
			{
				// This mirrors the input version, but the Kind property element belongs to
				// ExtendedDataGridLookupColumn.
				PamlHelper.WriteStartElementProperty<ExtendedDataGridLookupColumn>(this.Transformer, ExtendedDataGridLookupColumn.KindProperty.Name);

				if (settingNode.Attributes["SearchMode"] != null)
				{
					switch (settingNode.Attributes["SearchMode"].Value)
					{
						case "Search":
							PamlHelper.WriteStartElement<DynamicLookupKindWithSearchPlugin>(this.Transformer);
							break;
						case "Filter":
							PamlHelper.WriteStartElement<DynamicLookupKindWithFilterPlugin>(this.Transformer);
							break;
						default:
							PamlHelper.WriteStartElement<DynamicLookupKind>(this.Transformer);
							break;
					}
				}
				else
				{
					PamlHelper.WriteStartElement<DynamicLookupKind>(Transformer);
				}

                if (settingNode.Attributes["ListId"] != null)
				{
					PamlHelper.WriteProperty(Transformer, PamlLanguage.ListId, settingNode.Attributes["ListId"].Value);
				}

				if (settingNode.Attributes["IsNullable"] != null)
				{
					PamlHelper.WriteProperty(Transformer, PamlLanguage.IsNullable, settingNode.Attributes["IsNullable"].Value);
				}

				PamlHelper.WriteEndElement(Transformer);
				PamlHelper.WriteEndElement(Transformer);
			}
		}

		#endregion
	}
}
