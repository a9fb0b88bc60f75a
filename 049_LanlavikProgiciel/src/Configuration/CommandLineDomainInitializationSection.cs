using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Initialisation d'un domaine demandée sur la ligne de commande. Chaque valeur est lue dans l'option /IP.DomainInitialization.Nom=valeur.
	/// </summary>
	[SettingsGroupName("IP.DomainInitialization")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineDomainInitializationSection : ParameterSectionBase
	{
		public CommandLineDomainInitializationSection()
		{
		}

		public CommandLineDomainInitializationSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Ne pas afficher la fenêtre des conditions de la licence.
		/// </summary>
		[SettingValue]
		public bool? DisableLicenceConditionsDialog
		{
			get { return (bool?)this["DisableLicenceConditionsDialog"]; }
			set { this["DisableLicenceConditionsDialog"] = value; }
		}

		/// <summary>
		/// Initialiser le domaine avec une version de base plus ancienne.
		/// </summary>
		[SettingValue]
		public bool? InitDomainInOldVersion
		{
			get { return (bool?)this["InitDomainInOldVersion"]; }
			set { this["InitDomainInOldVersion"] = value; }
		}
	}
}
