using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	/// <summary>
	/// Automatically generated class which is in charge of all the operations relating to the handling of the given entity view,
	/// and of the way to access to all information about the type CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales.
	/// </summary>
	public class EntrepriseDescriptionInfosFiscalesView : EntityViewBase<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales>
	{
		#region Fields storing all entity view properties

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView> EntrepriseDescriptionInfosFiscalesViewInstance;

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> RegimeFiscalTVACodeProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption?> OptionRegimeFiscalIdProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, bool?> EstEntrepriseRelevantDGEProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> CodeCDIProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> CodeServiceImpotsProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, DateTime?> DatePassageReelProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, bool?> EstSoumisISProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> CleProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> NumeroDeDossierProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> SIEProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, bool?> EstIntegrationFiscaleActiveProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, global::Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, global::Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView> IntegrationFiscaleProperty;

		#endregion

		#region Static constructor

		static EntrepriseDescriptionInfosFiscalesView()
		{
			EntrepriseDescriptionInfosFiscalesViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView>();

			RegimeFiscalTVACodeProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("RegimeFiscalTVACode");
			OptionRegimeFiscalIdProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption?>("OptionRegimeFiscalId");
			EstEntrepriseRelevantDGEProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, bool?>("EstEntrepriseRelevantDGE");
			CodeCDIProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("CodeCDI");
			CodeServiceImpotsProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("CodeServiceImpots");
			DatePassageReelProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, DateTime?>("DatePassageReel");
			EstSoumisISProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, bool?>("EstSoumisIS");
			CleProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("Cle");
			NumeroDeDossierProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("NumeroDeDossier");
			SIEProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("SIE");
			EstIntegrationFiscaleActiveProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, bool?>("EstIntegrationFiscaleActive");
			IntegrationFiscaleProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, global::Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, global::Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>("IntegrationFiscale");
		}

		#endregion

		#region Accessors

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string RegimeFiscalTVACode
		{
			get
			{
				return GetValue<string>(RegimeFiscalTVACodeProperty);
			}
			set
			{
				SetValue<string>(RegimeFiscalTVACodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption? OptionRegimeFiscalId
		{
			get
			{
				return GetValue<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption?>(OptionRegimeFiscalIdProperty);
			}
			set
			{
				SetValue<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption?>(OptionRegimeFiscalIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEntrepriseRelevantDGE
		{
			get
			{
				return GetValue<bool?>(EstEntrepriseRelevantDGEProperty);
			}
			set
			{
				SetValue<bool?>(EstEntrepriseRelevantDGEProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeCDI
		{
			get
			{
				return GetValue<string>(CodeCDIProperty);
			}
			set
			{
				SetValue<string>(CodeCDIProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeServiceImpots
		{
			get
			{
				return GetValue<string>(CodeServiceImpotsProperty);
			}
			set
			{
				SetValue<string>(CodeServiceImpotsProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DatePassageReel
		{
			get
			{
				return GetValue<DateTime?>(DatePassageReelProperty);
			}
			set
			{
				SetValue<DateTime?>(DatePassageReelProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSoumisIS
		{
			get
			{
				return GetValue<bool?>(EstSoumisISProperty);
			}
			set
			{
				SetValue<bool?>(EstSoumisISProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Cle
		{
			get
			{
				return GetValue<string>(CleProperty);
			}
			set
			{
				SetValue<string>(CleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroDeDossier
		{
			get
			{
				return GetValue<string>(NumeroDeDossierProperty);
			}
			set
			{
				SetValue<string>(NumeroDeDossierProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string SIE
		{
			get
			{
				return GetValue<string>(SIEProperty);
			}
			set
			{
				SetValue<string>(SIEProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstIntegrationFiscaleActive
		{
			get
			{
				return GetValue<bool?>(EstIntegrationFiscaleActiveProperty);
			}
			set
			{
				SetValue<bool?>(EstIntegrationFiscaleActiveProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView IntegrationFiscale
		{
			get
			{
				return GetValue<global::Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>(IntegrationFiscaleProperty);
			}
		}

		#endregion
	}
}
