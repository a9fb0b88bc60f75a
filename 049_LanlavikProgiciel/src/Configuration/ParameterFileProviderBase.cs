/*
 * Stores settings sections in an XML file whose path each subclass supplies, under a configuration
 * root of section elements named by group, each holding setting elements with a value child. Reads
 * find the context's section and convert each text found to the property type; absent entries keep
 * the property default. Writes reload the file, add any missing root, section or setting, and
 * save, so other groups' sections stay in the file.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Xml;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Fournisseur de paramètres lus et écrits dans un fichier XML dont la classe dérivée donne le chemin.
	/// Chaque section est un élément <c>&lt;section name="..."&gt;</c> portant ses paramètres
	/// <c>&lt;setting name="..."&gt;&lt;value&gt;...&lt;/value&gt;&lt;/setting&gt;</c> ; un paramètre absent du fichier
	/// (ou un fichier absent) garde sa valeur par défaut.
	/// </summary>
	public abstract class ParameterFileProviderBase : SettingsProvider
	{
		/// <summary>
		/// Static, so every subclass shares it: reading one file and writing another also wait on
		/// each other.
		/// </summary>
		private static readonly object _fileLock = new object();

		private string _applicationName;

		public override string ApplicationName
		{
			// Falls back to CommandLineHelper.ExeName until a name is set; the value becomes a
			// folder in the settings path.
			get { return _applicationName ?? CommandLineHelper.ExeName; }
			set { _applicationName = value; }
		}

		/// <summary>
		/// Chemin du fichier des paramètres.
		/// </summary>
		protected abstract string FilePath { get; }

		/// <summary>
		/// Chemin d'un fichier de paramètres de l'application dans le dossier <paramref name="folder"/>.
		/// </summary>
		protected string GetApplicationFilePath(Environment.SpecialFolder folder, string fileName)
		{
			// Gives folder\Lanlavik\<application name>\fileName; with a null name, Path.Combine
			// skips the empty segment.
			return Path.Combine(Environment.GetFolderPath(folder), "Lanlavik", ApplicationName ?? String.Empty, fileName);
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			// ProviderBase.Initialize rejects a null or empty name, so the full type name stands
			// in when none is given.
			base.Initialize(String.IsNullOrEmpty(name) ? GetType().FullName : name, config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
		{
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			XmlElement section;
			lock (_fileLock)
			{
				section = FindSection(LoadDocument(), GetGroupName(context));
			}

			foreach (SettingsProperty property in collection)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(property);
				XmlElement entry = section == null ? null : FindSetting(section, property.Name);
				if (entry != null)
				{
					// Nullable types convert as their underlying type, so a bool? setting uses the
					// Boolean converter.
					Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					string text = entry.InnerText;
					// Strings are kept as written, spaces included. For other types, blank text
					// gives null and the rest is trimmed first, so " True " for a bool? gives
					// true. Converter exceptions are not caught.
					value.PropertyValue = type == typeof(string) ? text
						: text.Trim().Length == 0 ? null
						: TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text.Trim());
					// A value read from the file counts as unchanged; an entry not found leaves
					// the value unset, so the property default applies.
					value.IsDirty = false;
				}
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			// The whole read, change and save runs under the lock, so two writers cannot drop each
			// other's sections.
			lock (_fileLock)
			{
				XmlDocument document = LoadDocument();
				if (document.DocumentElement == null)
				{
					// A missing file loads as an empty document with no root, so the root is
					// created before any section is added.
					document.AppendChild(document.CreateElement("configuration"));
				}

				string groupName = GetGroupName(context);
				XmlElement section = FindSection(document, groupName);
				if (section == null)
				{
					section = document.CreateElement("section");
					section.SetAttribute("name", groupName);
					document.DocumentElement.AppendChild(section);
				}

				foreach (SettingsPropertyValue value in collection)
				{
					XmlElement setting = FindSetting(section, value.Name);
					if (setting == null)
					{
						XmlElement settingElement = document.CreateElement("setting");
						settingElement.SetAttribute("name", value.Name);
						setting = document.CreateElement("value");
						settingElement.AppendChild(setting);
						section.AppendChild(settingElement);
					}

					object propertyValue = value.PropertyValue;
					// Null is written as empty text; read back, a string gives "" and other types
					// give null.
					setting.InnerText = propertyValue == null ? String.Empty
						: propertyValue as string ?? TypeDescriptor.GetConverter(propertyValue.GetType()).ConvertToInvariantString(propertyValue);
					value.IsDirty = false;
				}

				string path = FilePath;
				// On a first save the settings folder may not exist yet, and Save needs it.
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				document.Save(path);
			}
		}

		private static string GetGroupName(SettingsContext context)
		{
			string groupName = context == null ? null : context["GroupName"] as string;
			return groupName ?? String.Empty;
		}

		private XmlDocument LoadDocument()
		{
			XmlDocument document = new XmlDocument();
			string path = FilePath;
			if (File.Exists(path))
			{
				document.Load(path);
			}
			return document;
		}

		private static XmlElement FindSection(XmlDocument document, string groupName)
		{
			if (document.DocumentElement == null)
			{
				return null;
			}

			foreach (XmlNode node in document.DocumentElement.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element != null && element.Name == "section" && element.GetAttribute("name") == groupName)
				{
					return element;
				}
			}
			return null;
		}

		private static XmlElement FindSetting(XmlElement section, string name)
		{
			foreach (XmlNode node in section.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element != null && element.Name == "setting" && element.GetAttribute("name") == name)
				{
					// Returns the value child, not the setting element; a setting without a value
					// child gives null.
					return element["value"];
				}
			}
			return null;
		}
	}
}
