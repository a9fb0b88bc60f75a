using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Valeurs de débogage du démarrage données sur la ligne de commande. Chaque valeur est lue dans l'option /IP.Debug.Startup.Nom=valeur.
	/// </summary>
	[SettingsGroupName("IP.Debug.Startup")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineDebugStartupSection : ParameterSectionBase
	{
		public CommandLineDebugStartupSection()
		{
		}

		public CommandLineDebugStartupSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Force le mode hébergé.
		/// </summary>
		[SettingValue]
		public bool? IsHosted
		{
			get { return (bool?)this["IsHosted"]; }
			set { this["IsHosted"] = value; }
		}

		/// <summary>
		/// Force l'envoi des mots de passe.
		/// </summary>
		[SettingValue]
		public bool? IsPasswordSendingEnabled
		{
			get { return (bool?)this["IsPasswordSendingEnabled"]; }
			set { this["IsPasswordSendingEnabled"] = value; }
		}
	}
}
