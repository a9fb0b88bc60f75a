using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Section Client du fichier Parameter.Setup.config : paramètres d'installation du poste client.
	/// </summary>
	[SettingsGroupName("Client")]
	[SettingsProvider(typeof(SetupParametersProvider))]
	public class SetupClientSection : ParameterSectionBase
	{
		public SetupClientSection()
		{
		}

		public SetupClientSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Répertoire des fichiers de paramètres de l'application.
		/// </summary>
		[SettingValue]
		public string ApplicationParamsDirectoryPath
		{
			get { return (string)this["ApplicationParamsDirectoryPath"]; }
			set { this["ApplicationParamsDirectoryPath"] = value; }
		}

		/// <summary>
		/// Mode de notification des erreurs.
		/// </summary>
		[SettingValue]
		public string NotificationMode
		{
			get { return (string)this["NotificationMode"]; }
			set { this["NotificationMode"] = value; }
		}

		/// <summary>
		/// Indique si le téléchargement des mises à jour est permis.
		/// </summary>
		[SettingValue]
		public bool? DownloadEnabled
		{
			get { return (bool?)this["DownloadEnabled"]; }
			set { this["DownloadEnabled"] = value; }
		}

		/// <summary>
		/// Serveur de téléchargement des mises à jour (« Centralized » pour le serveur central).
		/// </summary>
		[SettingValue]
		public string DownloadServer
		{
			get { return (string)this["DownloadServer"]; }
			set { this["DownloadServer"] = value; }
		}

		/// <summary>
		/// Type de configuration du poste par défaut.
		/// </summary>
		[SettingValue]
		public string ConfigurationTypeDefault
		{
			get { return (string)this["ConfigurationTypeDefault"]; }
			set { this["ConfigurationTypeDefault"] = value; }
		}

		/// <summary>
		/// Indique si le poste lit la licence directement, sans passer par le service.
		/// </summary>
		[SettingValue]
		public bool? UseBellatroLicenceDirectlyFromClient
		{
			get { return (bool?)this["UseBellatroLicenceDirectlyFromClient"]; }
			set { this["UseBellatroLicenceDirectlyFromClient"] = value; }
		}

		/// <summary>
		/// Radical des fichiers de configuration de l'application.
		/// </summary>
		[SettingValue]
		public string RadicalApplication
		{
			get { return (string)this["RadicalApplication"]; }
			set { this["RadicalApplication"] = value; }
		}

		/// <summary>
		/// Indique si le journal texte tourne par taille de fichier.
		/// </summary>
		[SettingValue]
		public bool? EnableRollingLog
		{
			get { return (bool?)this["EnableRollingLog"]; }
			set { this["EnableRollingLog"] = value; }
		}

		/// <summary>
		/// Indique si le journal texte porte les informations de l'application.
		/// </summary>
		[SettingValue]
		public bool? EnableApplicationInformationsForTextLog
		{
			get { return (bool?)this["EnableApplicationInformationsForTextLog"]; }
			set { this["EnableApplicationInformationsForTextLog"] = value; }
		}

		/// <summary>
		/// Indique si le démarrage ignore la version de la base de données.
		/// </summary>
		[SettingValue]
		public bool? IgnoreDatabaseVersion
		{
			get { return (bool?)this["IgnoreDatabaseVersion"]; }
			set { this["IgnoreDatabaseVersion"] = value; }
		}
	}
}
