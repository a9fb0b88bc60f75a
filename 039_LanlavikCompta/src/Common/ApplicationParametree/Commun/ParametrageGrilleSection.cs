/*
 * Stores one per-user text setting, the state of a data grid, as a section nested under the
 * display preferences. It is read and written through the base class indexer by setting name, and
 * a metadata wrapper for it is created on first read and cached.
 */
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// The group name combines the parent's "Default" group with the name of the parent property
	/// ParametrageGrille.
	/// </summary>
	[global::System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
	[global::System.Configuration.SettingsGroupName("Default.ParametrageGrille")]
	public class ParametrageGrilleSection : ParameterSectionBase
	{

		private ParameterPropertyInfo _etatGrilleDonneeProperty;


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParametrageGrilleSection() : 
				base()
		{
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParametrageGrilleSection(ParameterSectionBase owner) : 
				base(owner)
		{
		}

		[global::Lanlavik.Configuration.SettingValueAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public string EtatGrilleDonnee
		{
			get
			{
				// The whole grid state is held in one string. A missing value reads as null, and a
				// non-string value makes the cast throw.
				return ((string)(this["EtatGrilleDonnee"]));
			}
			set
			{
				this["EtatGrilleDonnee"] = value;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo EtatGrilleDonneeProperty
		{
			get
			{
				if ((_etatGrilleDonneeProperty == null))
				{
					// The key must match the one at 373 and 377.
					_etatGrilleDonneeProperty = new ParameterPropertyInfo(this.Properties["EtatGrilleDonnee"]);
				}
				return _etatGrilleDonneeProperty;
			}
		}
	}
}
