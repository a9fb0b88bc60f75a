using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Paramètres du service de télémétrie reçus à distance ; chaque clé d'un paquet de paramètres d'outils y
	/// devient un paramètre.
	/// </summary>
	[SettingsGroupName("Diagnostics.RemoteConfiguration.AppInsights")]
	[SettingsProvider(typeof(ComputerApplicationProvider))]
	public class AppInsightsRemoteConfigurationSection : ParameterSectionBase
	{
		public AppInsightsRemoteConfigurationSection()
		{
		}

		public AppInsightsRemoteConfigurationSection(ParameterSectionBase owner)
			: base(owner)
		{
		}
	}
}
