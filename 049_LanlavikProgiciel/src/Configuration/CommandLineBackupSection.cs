using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Sauvegarde demandée sur la ligne de commande. Chaque valeur est lue dans l'option /IP.Backup.Nom=valeur.
	/// </summary>
	[SettingsGroupName("IP.Backup")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineBackupSection : ParameterSectionBase
	{
		public CommandLineBackupSection()
		{
		}

		public CommandLineBackupSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Genre de l'emplacement de la sauvegarde.
		/// </summary>
		[SettingValue]
		public string LocationKind
		{
			get { return (string)this["LocationKind"]; }
			set { this["LocationKind"] = value; }
		}

		/// <summary>
		/// Chemin de l'emplacement.
		/// </summary>
		[SettingValue]
		public string LocationPath
		{
			get { return (string)this["LocationPath"]; }
			set { this["LocationPath"] = value; }
		}

		/// <summary>
		/// Type de l'emplacement web.
		/// </summary>
		[SettingValue]
		public string LocationWebType
		{
			get { return (string)this["LocationWebType"]; }
			set { this["LocationWebType"] = value; }
		}

		/// <summary>
		/// Remplacer la sauvegarde précédente.
		/// </summary>
		[SettingValue]
		public bool? ReplaceOldBackup
		{
			get { return (bool?)this["ReplaceOldBackup"]; }
			set { this["ReplaceOldBackup"] = value; }
		}
	}
}
