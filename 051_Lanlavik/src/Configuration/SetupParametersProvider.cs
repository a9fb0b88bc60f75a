using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Xml;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Fournisseur des <see cref="SetupParameters"/> : lit le fichier Parameter.Setup.config du
	/// répertoire <see cref="SetupInformations.SetupConfigDirectory"/>, où chaque section est un
	/// élément portant des paramètres <c>&lt;setting name="..."&gt;&lt;value&gt;...&lt;/value&gt;&lt;/setting&gt;</c>
	/// (la forme que lit aussi l'installateur des correctifs) :
	/// <code>
	/// &lt;configuration&gt;
	///   &lt;Client&gt;
	///     &lt;setting name="ApplicationParamsDirectoryPath"&gt;&lt;value&gt;C:\Parametres&lt;/value&gt;&lt;/setting&gt;
	///   &lt;/Client&gt;
	/// &lt;/configuration&gt;
	/// </code>
	/// Un paramètre absent du fichier (ou un fichier absent) garde sa valeur par défaut.
	/// </summary>
	public class SetupParametersProvider : SettingsProvider
	{
		/// <summary>
		/// Nom du fichier des paramètres d'installation.
		/// </summary>
		public const string FileName = "Parameter.Setup.config";

		private static string _currentFileName = FileName;

		/// <summary>
		/// Nom du fichier lu : <see cref="FileName"/>, sauf pendant un test qui en donne un autre
		/// (<see cref="UnitTestSetupParametersHelper"/>).
		/// </summary>
		public static string CurrentFileName
		{
			get { return _currentFileName; }
			set { _currentFileName = String.IsNullOrEmpty(value) ? FileName : value; }
		}

		private string _applicationName;

		public override string ApplicationName
		{
			get { return _applicationName ?? CommandLineHelper.ExeName; }
			set { _applicationName = value; }
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(String.IsNullOrEmpty(name) ? GetType().Name : name, config);
		}

		/// <summary>
		/// Chemin du fichier des paramètres d'installation.
		/// </summary>
		public static string FilePath
		{
			get { return Path.Combine(SetupInformations.SetupConfigDirectory ?? String.Empty, CurrentFileName); }
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
		{
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			string groupName = context == null ? null : context["GroupName"] as string;
			XmlElement section = LoadSection(groupName);

			foreach (SettingsProperty property in collection)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(property);
				XmlElement entry = section == null ? null
					: section.SelectSingleNode(String.Format("setting[@name='{0}']/value", property.Name)) as XmlElement;
				if (entry != null)
				{
					Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					string text = entry.InnerText.Trim();
					value.PropertyValue = type == typeof(string) ? text
						: text.Length == 0 ? null
						: TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
					value.IsDirty = false;
				}
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			// Les paramètres d'installation sont écrits par l'installation, jamais par le programme.
		}

		private static XmlElement LoadSection(string groupName)
		{
			string path = FilePath;
			if (String.IsNullOrEmpty(groupName) || !File.Exists(path)) return null;

			XmlDocument document = new XmlDocument();
			document.Load(path);
			return document.DocumentElement == null ? null : document.DocumentElement[groupName];
		}
	}
}
