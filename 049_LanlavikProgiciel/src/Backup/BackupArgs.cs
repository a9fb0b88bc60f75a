using System;
using Lanlavik.Progiciel.Data.DashBoard;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Data.Backup;

namespace Lanlavik.Progiciel.Backup
{
	/// <summary>
	/// BackupArgs.
	/// </summary>
	public class BackupArgs
	{

		/// <summary>
		/// <see cref="BackupLocationKind"/>.
		/// </summary>
		public BackupLocationKind LocationKind { get; set; }

		/// <summary>
		/// Chemin de sauvegarde.
		/// </summary>
		public string LocalPath { get; set; }

		/// <summary>
		/// Nom du fichier de sauvegarde.
		/// </summary>
		public string BackupFileName { get; set; }

		/// <summary>
		/// True si Restauration vers un nouveau domaine. 
		/// </summary>
		public bool RestoreNewDomain { get; set; }

		/// <summary>
		/// Source du nouveau domaine.
		/// </summary>
		public string DataSourceOfNewDomain { get; set; }

		/// <summary>
		/// Label du nouveau domaine.
		/// </summary>
		public string NewDataSetLabel { get; set; }

		/// <summary>
		/// Resultat de l'operation.
		/// </summary>
		public BusinessResult BR { get; private set; }

		/// <summary>
		/// Type de monitoring.
		/// </summary>
		public BackupMonitoringType MonitoringType { get; set; }

		/// <summary>
		/// .Ctor.
		/// </summary>
		public BackupArgs()
		{
			LocationKind = BackupLocationKind.Local;
			// Default local path comes from a resource localized for the current UI culture.
			LocalPath = FrameworkResources.Instance.GetStringByLanguage("Backup.Common.DefaultLocalPath", System.Globalization.CultureInfo.CurrentUICulture);
			RestoreNewDomain = false;
			BackupFileName = string.Empty;
			NewDataSetLabel = string.Empty;
			// Each instance starts with its own empty result; it is read-only from outside.
			BR = new BusinessResult();
			// Defaults describe a local backup with no new-domain restore; restore settings must
			// be set explicitly.
			MonitoringType = BackupMonitoringType.Backup;
		}
	}
}
