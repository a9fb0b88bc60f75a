using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Paramètres des diagnostics de l'application sur ce poste : configuration reçue à distance et dernière
	/// configuration du service de télémétrie donnée par le serveur.
	/// </summary>
	[SettingsGroupName("Diagnostics")]
	[SettingsProvider(typeof(ComputerApplicationProvider))]
	public class DiagnosticsParameters : ParameterSectionBase
	{
		private static DiagnosticsParameters defaultInstance;

		private DiagnosticsRemoteConfigurationSection _remoteConfiguration;
		private LastAppInsightsServiceConfigurationSection _lastAppInsightsServiceConfiguration;

		/// <summary>
		/// Instance partagée des paramètres des diagnostics.
		/// </summary>
		public static DiagnosticsParameters Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = (DiagnosticsParameters)SettingsBase.Synchronized(new DiagnosticsParameters());
				}
				return defaultInstance;
			}
		}

		/// <summary>
		/// Configuration reçue à distance (paquets de paramètres d'outils).
		/// </summary>
		public DiagnosticsRemoteConfigurationSection RemoteConfiguration
		{
			get
			{
				if (_remoteConfiguration == null)
				{
					_remoteConfiguration = new DiagnosticsRemoteConfigurationSection(this);
				}
				return _remoteConfiguration;
			}
		}

		/// <summary>
		/// Dernière configuration du service de télémétrie donnée par le serveur.
		/// </summary>
		public LastAppInsightsServiceConfigurationSection LastAppInsightsServiceConfiguration
		{
			get
			{
				if (_lastAppInsightsServiceConfiguration == null)
				{
					_lastAppInsightsServiceConfiguration = new LastAppInsightsServiceConfigurationSection(this);
				}
				return _lastAppInsightsServiceConfiguration;
			}
		}
	}
}
