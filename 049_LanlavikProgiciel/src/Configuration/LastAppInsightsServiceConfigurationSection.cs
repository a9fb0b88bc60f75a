using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Dernière configuration du service de télémétrie donnée par le serveur, reprise au lancement suivant.
	/// </summary>
	[SettingsGroupName("Diagnostics.LastAppInsightsServiceConfiguration")]
	[SettingsProvider(typeof(ComputerApplicationProvider))]
	public class LastAppInsightsServiceConfigurationSection : ParameterSectionBase
	{
		public LastAppInsightsServiceConfigurationSection()
		{
		}

		public LastAppInsightsServiceConfigurationSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Indique si les notifications au service de télémétrie sont actives.
		/// </summary>
		[SettingValue]
		public bool? EnableNotifications
		{
			get { return (bool?)this["EnableNotifications"]; }
			set { this["EnableNotifications"] = value; }
		}

		/// <summary>
		/// Clé d'instrumentation du service de télémétrie.
		/// </summary>
		[SettingValue]
		public string InstrumentationKey
		{
			get { return (string)this["InstrumentationKey"]; }
			set { this["InstrumentationKey"] = value; }
		}
	}
}
