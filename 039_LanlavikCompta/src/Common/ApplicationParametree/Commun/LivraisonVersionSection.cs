/*
 * Keeps one per-user text setting, the last package path, as a section nested under the display
 * preferences. The value is accessed by its setting name through the base class indexer, and a
 * cached metadata wrapper describes the setting.
 */
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// The group name "Default.LivraisonVersion" follows the parent's "Default" group and the name
	/// of the parent property that creates this section.
	/// </summary>
	[global::System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
	[global::System.Configuration.SettingsGroupName("Default.LivraisonVersion")]
	public class LivraisonVersionSection : ParameterSectionBase
	{

		private ParameterPropertyInfo _dernierCheminPackageProperty;


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public LivraisonVersionSection() : 
				base()
		{
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public LivraisonVersionSection(ParameterSectionBase owner) : 
				base(owner)
		{
		}

		[global::Lanlavik.Configuration.SettingValueAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public string DernierCheminPackage
		{
			get
			{
				// The key must match the one at 224. A missing value gives null, and a stored
				// non-string value makes the cast throw.
				return ((string)(this["DernierCheminPackage"]));
			}
			set
			{
				this["DernierCheminPackage"] = value;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo DernierCheminPackageProperty
		{
			get
			{
				// The wrapper is created lazily on first read and the same instance is returned
				// afterwards.
				if ((_dernierCheminPackageProperty == null))
				{
					_dernierCheminPackageProperty = new ParameterPropertyInfo(this.Properties["DernierCheminPackage"]);
				}
				return _dernierCheminPackageProperty;
			}
		}
	}
}
