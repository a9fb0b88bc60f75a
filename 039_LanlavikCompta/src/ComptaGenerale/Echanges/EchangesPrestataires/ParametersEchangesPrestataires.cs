using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;
using System.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    [SettingsGroupName("Default")]
	public class ParametersEchangesPrestataires : ParameterSectionBase
	{
		[System.ThreadStatic]
		private static ParametersEchangesPrestataires defaultInstance;

		private ParameterPropertyInfo _repertoireEchangePrestProperty;
		private ParameterPropertyInfo _repertoireConsolidationProperty;
		private ParameterPropertyInfo _typeDestinationEchangeProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public static ParametersEchangesPrestataires Default
		{
			get
			{
				if ((defaultInstance == null))
				{
					defaultInstance = ((ParametersEchangesPrestataires)(System.Configuration.SettingsBase.Synchronized(new ParametersEchangesPrestataires())));
				}
				return defaultInstance;
			}
		}

		[System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
		[Lanlavik.Configuration.SettingValueAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public string RepertoireEchangePrest
		{
			get
			{
				return ((string)(this["RepertoireEchangePrest"]));
			}
			set
			{
				this["RepertoireEchangePrest"] = value;
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public ParameterPropertyInfo RepertoireEchangePrestProperty
		{
			get
			{
				if ((_repertoireEchangePrestProperty == null))
				{
					_repertoireEchangePrestProperty = new ParameterPropertyInfo(Properties["RepertoireEchangePrest"]);
				}
				return _repertoireEchangePrestProperty;
			}
		}

		[System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
		[Lanlavik.Configuration.SettingValueAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public string RepertoireConsolidation
		{
			get
			{
				return ((string)(this["RepertoireConsolidation"]));
			}
			set
			{
				this["RepertoireConsolidation"] = value;
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public ParameterPropertyInfo RepertoireConsolidationProperty
		{
			get
			{
				if ((_repertoireConsolidationProperty == null))
				{
					_repertoireConsolidationProperty = new ParameterPropertyInfo(Properties["RepertoireConsolidation"]);
				}
				return _repertoireConsolidationProperty;
			}
		}

		[System.Configuration.SettingsProviderAttribute(typeof(UserComputerApplicationProvider))]
		[Lanlavik.Configuration.SettingValueAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public System.Nullable<int> TypeDestinationEchange
		{
			get
			{
				return ((System.Nullable<int>)(this["TypeDestinationEchange"]));
			}
			set
			{
				this["TypeDestinationEchange"] = value;
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
		public ParameterPropertyInfo TypeDestinationEchangeProperty
		{
			get
			{
				if ((_typeDestinationEchangeProperty == null))
				{
					_typeDestinationEchangeProperty = new ParameterPropertyInfo(Properties["TypeDestinationEchange"]);
				}
				return _typeDestinationEchangeProperty;
			}
		}
	}
}
