/*
 * Provides one shared root for the command-line parameters and builds one child section object per
 * area: action, authentication, backup, restore, domain initialization and debug. Each child is
 * made with this root as its owner. Each child is created on its first read and kept in its field,
 * so later reads return the same object.
 */
using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Paramètres donnés à l'application sur sa ligne de commande, par section
	/// (/IP.Authentication.Login=..., /IP.Action.Type=...).
	/// </summary>
	[SettingsGroupName("IP")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineParameters : ParameterSectionBase
	{
		/// <summary>
		/// Set by the first read of Default and returned by every later read.
		/// </summary>
		private static CommandLineParameters defaultInstance;

		/// <summary>
		/// Each field below stays null until its property is first read; the property then creates
		/// the section with this instance as owner.
		/// </summary>
		private CommandLineActionSection _action;
		private CommandLineAuthenticationSection _authentication;
		private CommandLineBackupSection _backup;
		private CommandLineRestoreBackupSection _restoreBackup;
		private CommandLineDomainInitializationSection _domainInitialization;
		private CommandLineDebugSection _debug;

		/// <summary>
		/// Instance partagée des paramètres de la ligne de commande.
		/// </summary>
		public static CommandLineParameters Default
		{
			get
			{
				if (defaultInstance == null)
				{
					// Default uses the parameterless constructor, and the instance passes through
					// SettingsBase.Synchronized before it is stored.
					defaultInstance = (CommandLineParameters)SettingsBase.Synchronized(new CommandLineParameters());
				}
				return defaultInstance;
			}
		}

		/// <summary>
		/// Action demandée.
		/// </summary>
		public CommandLineActionSection Action
		{
			get
			{
				if (_action == null)
				{
					_action = new CommandLineActionSection(this);
				}
				return _action;
			}
		}

		/// <summary>
		/// Authentification.
		/// </summary>
		public CommandLineAuthenticationSection Authentication
		{
			get
			{
				if (_authentication == null)
				{
					_authentication = new CommandLineAuthenticationSection(this);
				}
				return _authentication;
			}
		}

		/// <summary>
		/// Sauvegarde.
		/// </summary>
		public CommandLineBackupSection Backup
		{
			get
			{
				if (_backup == null)
				{
					_backup = new CommandLineBackupSection(this);
				}
				return _backup;
			}
		}

		/// <summary>
		/// Restauration.
		/// </summary>
		public CommandLineRestoreBackupSection RestoreBackup
		{
			get
			{
				if (_restoreBackup == null)
				{
					_restoreBackup = new CommandLineRestoreBackupSection(this);
				}
				return _restoreBackup;
			}
		}

		/// <summary>
		/// Initialisation d'un domaine.
		/// </summary>
		public CommandLineDomainInitializationSection DomainInitialization
		{
			get
			{
				if (_domainInitialization == null)
				{
					_domainInitialization = new CommandLineDomainInitializationSection(this);
				}
				return _domainInitialization;
			}
		}

		/// <summary>
		/// Débogage.
		/// </summary>
		public CommandLineDebugSection Debug
		{
			get
			{
				if (_debug == null)
				{
					// Debug builds its nested Startup section the same way, on first read.
					_debug = new CommandLineDebugSection(this);
				}
				return _debug;
			}
		}
	}
}
