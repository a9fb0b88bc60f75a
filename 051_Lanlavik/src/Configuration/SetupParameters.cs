using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Paramètres d'installation du poste, lus dans le fichier Parameter.Setup.config du
	/// répertoire <see cref="SetupInformations.SetupConfigDirectory"/>.
	/// </summary>
	[SettingsGroupName("Default")]
	[SettingsProvider(typeof(SetupParametersProvider))]
	public class SetupParameters : ParameterSectionBase
	{
		private static SetupParameters defaultInstance;

		private SetupClientSection _client;
		private SetupServiceSection _service;
		private SetupDiagnosticSection _diagnostic;

		/// <summary>
		/// Instance partagée des paramètres d'installation.
		/// </summary>
		public static SetupParameters Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = (SetupParameters)SettingsBase.Synchronized(new SetupParameters());
				}
				return defaultInstance;
			}
		}

		/// <summary>
		/// Section Client.
		/// </summary>
		public SetupClientSection Client
		{
			get
			{
				if (_client == null)
				{
					_client = new SetupClientSection(this);
				}
				return _client;
			}
		}

		/// <summary>
		/// Section Service.
		/// </summary>
		public SetupServiceSection Service
		{
			get
			{
				if (_service == null)
				{
					_service = new SetupServiceSection(this);
				}
				return _service;
			}
		}

		/// <summary>
		/// Section Diagnostic.
		/// </summary>
		public SetupDiagnosticSection Diagnostic
		{
			get
			{
				if (_diagnostic == null)
				{
					_diagnostic = new SetupDiagnosticSection(this);
				}
				return _diagnostic;
			}
		}
	}
}
