using System;
using System.Configuration;
using System.CodeDom.Compiler;
using Lanlavik.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
	[SettingsGroupName("Default")]
	public partial class AccesElreNex : Lanlavik.Configuration.ParameterSectionBase
	{
		[ThreadStatic()]
		private static AccesElreNex defaultInstance;

		private ConfigurationSection _configuration;

		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public static AccesElreNex Default
		{
			get
			{
				if (null == defaultInstance)
				{
					defaultInstance = ((AccesElreNex)(SettingsBase.Synchronized(new Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.AccesElreNex())));
				}
				return defaultInstance;
			}
		}

		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ConfigurationSection Configuration
		{
			get
			{
				if (_configuration == null)
				{
					_configuration = new ConfigurationSection(this);
				}
				return _configuration;
			}
		}

	}
}
