/*
 * Reads an ini stream and copies the keys of its AppInsights section into the diagnostics remote
 * configuration, then saves both that section and the diagnostics parameters.
 */
using System;
using System.Configuration;
using System.Globalization;
using Lanlavik.Configuration;
using Lanlavik.IO;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Implémente le mécanisme de sauvegarde des paramètres d’outils.
	/// </summary>
	internal static class ToolsParametersPackagesStore
	{
		/// <summary>
		/// Sauvegarde les paramètres.
		/// </summary>
		public static void SaveSettings(System.IO.Stream stream)
		{
			var toolsSettings = new IniDocument(stream);

			// Each section named AppInsights (any case) is applied. If the name appears twice, the
			// later section's values overwrite the earlier ones.
			for (int i = 0; i < toolsSettings.Sections.Count; i++) {
				var section = toolsSettings.Sections[i];
				if (String.Equals(section.Name, "AppInsights", StringComparison.OrdinalIgnoreCase)) {
					WriteSettingsProperties(section, DiagnosticsParameters.Default.RemoteConfiguration.AppInsights);
				}
				if (String.Equals(section.Name, "ErrorNotifications", StringComparison.OrdinalIgnoreCase)) {
				}
			}
		}

		private static void WriteSettingsProperties(IniSection section, ParameterSectionBase parameterSection)
		{
			foreach (var key in section.GetKeys()) {
				WriteProperty(key, section.GetValue(key), parameterSection);
			}
			parameterSection.Save();
			DiagnosticsParameters.Default.Save();
		}

		private static void WriteProperty(string key, string value, ParameterSectionBase parameterSection)
		{
			// An unknown key is added as a new string setting and given its value directly.
			if (parameterSection.Properties[key] == null) {
				var parameterProperty = new System.Configuration.SettingsProperty(key) {
					PropertyType = typeof(string),
					Provider = parameterSection.Providers["Lanlavik.Progiciel.Configuration.ComputerApplicationProvider"]
				};
				parameterSection.Properties.Add(parameterProperty);
				parameterSection.PropertyValues.Add(new SettingsPropertyValue(parameterProperty) { PropertyValue = value });
			}
			else {
				// For a known key a string value is tried first. If the property is typed
				// differently, the value is converted with the invariant culture, e.g. "30"
				// becomes 30, and non-numeric text throws.
				try {
					parameterSection[key] = value;
				}
				catch (SettingsPropertyWrongTypeException) {
					parameterSection[key] = Convert.ToInt32(value, CultureInfo.InvariantCulture);
				}
			}
		}
	}
}
