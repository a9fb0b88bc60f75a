using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Section Service du fichier Parameter.Setup.config : paramètres d'installation des services.
	/// </summary>
	[SettingsGroupName("Service")]
	[SettingsProvider(typeof(SetupParametersProvider))]
	public class SetupServiceSection : ParameterSectionBase
	{
		public SetupServiceSection()
		{
		}

		public SetupServiceSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Répertoire des fichiers de paramètres des services.
		/// </summary>
		[SettingValue]
		public string ServicesParamsDirectoryPath
		{
			get { return (string)this["ServicesParamsDirectoryPath"]; }
			set { this["ServicesParamsDirectoryPath"] = value; }
		}

		/// <summary>
		/// Répertoire des bases de données (« default » pour l'emplacement par défaut).
		/// </summary>
		[SettingValue]
		public string DatabaseDirectoryPath
		{
			get { return (string)this["DatabaseDirectoryPath"]; }
			set { this["DatabaseDirectoryPath"] = value; }
		}

		/// <summary>
		/// Nom de la configuration consommée par défaut.
		/// </summary>
		[SettingValue]
		public string DefaultConsumeConfigurationName
		{
			get { return (string)this["DefaultConsumeConfigurationName"]; }
			set { this["DefaultConsumeConfigurationName"] = value; }
		}

		/// <summary>
		/// Type de la configuration consommée par défaut.
		/// </summary>
		[SettingValue]
		public string DefaultConsumeConfigurationType
		{
			get { return (string)this["DefaultConsumeConfigurationType"]; }
			set { this["DefaultConsumeConfigurationType"] = value; }
		}

		/// <summary>
		/// Nom de la configuration de l'annuaire applicatif.
		/// </summary>
		[SettingValue]
		public string ApplicationDirectoryConfigurationName
		{
			get { return (string)this["ApplicationDirectoryConfigurationName"]; }
			set { this["ApplicationDirectoryConfigurationName"] = value; }
		}

		/// <summary>
		/// Type de la configuration de l'annuaire applicatif.
		/// </summary>
		[SettingValue]
		public string ApplicationDirectoryConfigurationType
		{
			get { return (string)this["ApplicationDirectoryConfigurationType"]; }
			set { this["ApplicationDirectoryConfigurationType"] = value; }
		}

		/// <summary>
		/// Préfixe des fichiers de configuration des services.
		/// </summary>
		[SettingValue]
		public string ConfigFilePrefix
		{
			get { return (string)this["ConfigFilePrefix"]; }
			set { this["ConfigFilePrefix"] = value; }
		}

		/// <summary>
		/// Taille maximale d'un fichier journal, en Mo.
		/// </summary>
		[SettingValue]
		public int? MaxLogFileSize
		{
			get { return (int?)this["MaxLogFileSize"]; }
			set { this["MaxLogFileSize"] = value; }
		}

		/// <summary>
		/// Niveau de trace des services.
		/// </summary>
		[SettingValue]
		public string TraceLevel
		{
			get { return (string)this["TraceLevel"]; }
			set { this["TraceLevel"] = value; }
		}
	}
}
