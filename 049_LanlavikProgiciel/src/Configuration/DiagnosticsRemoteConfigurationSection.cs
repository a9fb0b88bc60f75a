using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Configuration des diagnostics reçue à distance, par outil.
	/// </summary>
	[SettingsGroupName("Diagnostics.RemoteConfiguration")]
	[SettingsProvider(typeof(ComputerApplicationProvider))]
	public class DiagnosticsRemoteConfigurationSection : ParameterSectionBase
	{
		private AppInsightsRemoteConfigurationSection _appInsights;

		public DiagnosticsRemoteConfigurationSection()
		{
		}

		public DiagnosticsRemoteConfigurationSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Paramètres du service de télémétrie ; ils sont écrits tels que les paquets les donnent.
		/// </summary>
		public AppInsightsRemoteConfigurationSection AppInsights
		{
			get
			{
				if (_appInsights == null)
				{
					_appInsights = new AppInsightsRemoteConfigurationSection(this);
				}
				return _appInsights;
			}
		}
	}
}
