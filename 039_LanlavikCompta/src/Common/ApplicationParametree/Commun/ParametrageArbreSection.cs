/*
 * Stores three per-user text settings for a tree screen: the last menu id, the last tree id and
 * the scope of that last tree id. Each setting has a getter and setter that go through the base
 * class indexer by setting name. Each also has a lazily built metadata wrapper, cached in one of
 * the three private fields.
 */
#pragma warning disable
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// The values are saved in the group "Default.ParametrageArbre", named after the parent's
	/// "Default" group and the parent property that owns this section.
	/// </summary>
	[global::System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
	[global::System.Configuration.SettingsGroupName("Default.ParametrageArbre")]
	public class ParametrageArbreSection : ParameterSectionBase
	{

		/// <summary>
		/// Each of these three fields stays null until its metadata property is first read, and
		/// then holds the one wrapper for that setting.
		/// </summary>
		private ParameterPropertyInfo _dernierMenuIdProperty;

		private ParameterPropertyInfo _dernierArbreIdProperty;

		private ParameterPropertyInfo _perimetreDernierArbreIdProperty;


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParametrageArbreSection() : 
				base()
		{
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParametrageArbreSection(ParameterSectionBase owner) : 
				base(owner)
		{
		}

		[global::Lanlavik.Configuration.SettingValueAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public string DernierMenuId
		{
			get
			{
				// The ids are kept as strings, so a caller that needs a number must convert it. A
				// missing value reads as null.
				return ((string)(this["DernierMenuId"]));
			}
			set
			{
				this["DernierMenuId"] = value;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo DernierMenuIdProperty
		{
			get
			{
				if ((_dernierMenuIdProperty == null))
				{
					// The key must match "DernierMenuId" at 269 and 273, or the wrapper would
					// describe a different setting from the one the value property uses.
					_dernierMenuIdProperty = new ParameterPropertyInfo(this.Properties["DernierMenuId"]);
				}
				return _dernierMenuIdProperty;
			}
		}
		[global::Lanlavik.Configuration.SettingValueAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public string DernierArbreId
		{
			get
			{
				// Same pattern as DernierMenuId, but under its own key. A stored non-string value
				// makes the cast throw.
				return ((string)(this["DernierArbreId"]));
			}
			set
			{
				this["DernierArbreId"] = value;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo DernierArbreIdProperty
		{
			get
			{
				if ((_dernierArbreIdProperty == null))
				{
					// Caches the wrapper for the "DernierArbreId" key in its own field.
					_dernierArbreIdProperty = new ParameterPropertyInfo(this.Properties["DernierArbreId"]);
				}
				return _dernierArbreIdProperty;
			}
		}
		[global::Lanlavik.Configuration.SettingValueAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public string PerimetreDernierArbreId
		{
			get
			{
				// Kept separate from DernierArbreId, so writing one setting leaves the other
				// unchanged. Callers that want the two to agree must set both.
				return ((string)(this["PerimetreDernierArbreId"]));
			}
			set
			{
				this["PerimetreDernierArbreId"] = value;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo PerimetreDernierArbreIdProperty
		{
			get
			{
				if ((_perimetreDernierArbreIdProperty == null))
				{
					// Built once on first read, like the other two wrappers in this section.
					_perimetreDernierArbreIdProperty = new ParameterPropertyInfo(this.Properties["PerimetreDernierArbreId"]);
				}
				return _perimetreDernierArbreIdProperty;
			}
		}
	}
}
