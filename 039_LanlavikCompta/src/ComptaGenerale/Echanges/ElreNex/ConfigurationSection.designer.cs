using System.CodeDom.Compiler;
using System.Configuration;
using System.Xml.Serialization;
using Lanlavik.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
	public partial class ConfigurationSection : Lanlavik.Configuration.ParameterSectionBase
	{
		private ParameterPropertyInfo _urlProperty;

		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ConfigurationSection()
		{
		}

		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ConfigurationSection(Lanlavik.Configuration.ParameterSectionBase owner) : base(owner)
		{
		}

		[global::System.Configuration.DefaultSettingValueAttribute("https://elrenex.fr/")]
		[SettingValueAttribute()]
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public System.String Url
		{
			get { return (global::System.String)this["Url"]; }
			set { this["Url"] = value; }
		}

		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParameterPropertyInfo UrlProperty
		{
			get
			{
				if (_urlProperty == null)
				{
					_urlProperty = new ParameterPropertyInfo(Properties["Url"]);
				}
				return _urlProperty;
			}
		}

	}
}
