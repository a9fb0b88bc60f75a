using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Restauration demandée sur la ligne de commande. Chaque valeur est lue dans l'option /IP.RestoreBackup.Nom=valeur.
	/// </summary>
	[SettingsGroupName("IP.RestoreBackup")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineRestoreBackupSection : ParameterSectionBase
	{
		public CommandLineRestoreBackupSection()
		{
		}

		public CommandLineRestoreBackupSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Fichier de la sauvegarde à restaurer.
		/// </summary>
		[SettingValue]
		public string BackupFileName
		{
			get { return (string)this["BackupFileName"]; }
			set { this["BackupFileName"] = value; }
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
		/// Chercher la sauvegarde dans les sous-dossiers.
		/// </summary>
		[SettingValue]
		public bool? RecursiveSearch
		{
			get { return (bool?)this["RecursiveSearch"]; }
			set { this["RecursiveSearch"] = value; }
		}

		/// <summary>
		/// Restaurer dans un nouveau domaine.
		/// </summary>
		[SettingValue]
		public bool? NewDomain
		{
			get { return (bool?)this["NewDomain"]; }
			set { this["NewDomain"] = value; }
		}

		/// <summary>
		/// Jeu de données du domaine restauré.
		/// </summary>
		[SettingValue]
		public string NewDataSetLabel
		{
			get { return (string)this["NewDataSetLabel"]; }
			set { this["NewDataSetLabel"] = value; }
		}

		/// <summary>
		/// Instance SQL Server de la base restaurée.
		/// </summary>
		[SettingValue]
		public string SqlServerInstance
		{
			get { return (string)this["SqlServerInstance"]; }
			set { this["SqlServerInstance"] = value; }
		}
	}
}
