using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Valeurs de débogage données sur la ligne de commande.
	/// </summary>
	[SettingsGroupName("IP.Debug")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineDebugSection : ParameterSectionBase
	{
		private CommandLineDebugStartupSection _startup;

		public CommandLineDebugSection()
		{
		}

		public CommandLineDebugSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Valeurs de débogage du démarrage.
		/// </summary>
		public CommandLineDebugStartupSection Startup
		{
			get
			{
				if (_startup == null)
				{
					_startup = new CommandLineDebugStartupSection(this);
				}
				return _startup;
			}
		}
	}
}
