using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Section Diagnostic du fichier Parameter.Setup.config.
	/// </summary>
	[SettingsGroupName("Diagnostic")]
	[SettingsProvider(typeof(SetupParametersProvider))]
	public class SetupDiagnosticSection : ParameterSectionBase
	{
		public SetupDiagnosticSection()
		{
		}

		public SetupDiagnosticSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Niveau de trace.
		/// </summary>
		[SettingValue]
		public string TraceLevel
		{
			get { return (string)this["TraceLevel"]; }
			set { this["TraceLevel"] = value; }
		}

		/// <summary>
		/// Indique si le poste s'exécute dans le nuage (Azure).
		/// </summary>
		[SettingValue]
		public bool? IsAzure
		{
			get { return (bool?)this["IsAzure"]; }
			set { this["IsAzure"] = value; }
		}
	}
}
