using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Action demandée à l'application sur sa ligne de commande. Chaque valeur est lue dans l'option /IP.Action.Nom=valeur.
	/// </summary>
	[SettingsGroupName("IP.Action")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineActionSection : ParameterSectionBase
	{
		public CommandLineActionSection()
		{
		}

		public CommandLineActionSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Type de l'action (par exemple PostPatchProcess après l'installation d'un correctif).
		/// </summary>
		[SettingValue]
		public string Type
		{
			get { return (string)this["Type"]; }
			set { this["Type"] = value; }
		}

		/// <summary>
		/// Indique si le démarrage ignore la version de la base de données du domaine.
		/// </summary>
		[SettingValue]
		public bool? IgnoreDatabaseVersion
		{
			get { return (bool?)this["IgnoreDatabaseVersion"]; }
			set { this["IgnoreDatabaseVersion"] = value; }
		}
	}
}
