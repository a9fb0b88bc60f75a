/*
 * Keeps one per-user text setting, the last import folder, as a section nested under the display
 * preferences. The value is read and written through the base class indexer, keyed by the setting
 * name, and a second property exposes that setting's metadata.
 */
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// The group name is the parent's "Default" group plus this section's name, which is also the
	/// name of the parent property that creates this section.
	/// </summary>
	[global::System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
	[global::System.Configuration.SettingsGroupName("Default.EntreeDonneesParametrees")]
	public class EntreeDonneesParametreesSection : ParameterSectionBase
	{

		private ParameterPropertyInfo _dernierRepertoireImportProperty;


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public EntreeDonneesParametreesSection() : 
				base()
		{
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public EntreeDonneesParametreesSection(ParameterSectionBase owner) : 
				base(owner)
		{
		}

		[global::Lanlavik.Configuration.SettingValueAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public string DernierRepertoireImport
		{
			get
			{
				// The key must stay identical to the one at 48 and to the property name. The cast
				// yields null when nothing is stored and throws if a non-string value is stored.
				return ((string)(this["DernierRepertoireImport"]));
			}
			set
			{
				this["DernierRepertoireImport"] = value;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo DernierRepertoireImportProperty
		{
			get
			{
				// The metadata wrapper is built on first read and then cached, so every later read
				// returns the same object.
				if ((_dernierRepertoireImportProperty == null))
				{
					_dernierRepertoireImportProperty = new ParameterPropertyInfo(this.Properties["DernierRepertoireImport"]);
				}
				return _dernierRepertoireImportProperty;
			}
		}
	}
}
