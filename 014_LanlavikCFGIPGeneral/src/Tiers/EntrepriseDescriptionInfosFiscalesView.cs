using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class EntrepriseDescriptionInfosFiscalesView:EntityViewBase<EntrepriseDescriptionInfosFiscales>
	{
		#region Property descriptions 

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView> EntrepriseDescriptionInfosFiscalesViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string> RegimeFiscalTVACodeProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string>("RegimeFiscalTVACode");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,TypeChoixOption?> OptionRegimeFiscalIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,TypeChoixOption?>("OptionRegimeFiscalId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,bool?> EstEntrepriseRelevantDGEProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,bool?>("EstEntrepriseRelevantDGE");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string> CodeCDIProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string>("CodeCDI");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string> CodeServiceImpotsProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string>("CodeServiceImpots");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,DateTime?> DatePassageReelProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,DateTime?>("DatePassageReel");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,bool?> EstSoumisISProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,bool?>("EstSoumisIS");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string> CleProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string>("Cle");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string> NumeroDeDossierProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string>("NumeroDeDossier");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string> SIEProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,string>("SIE");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,bool?> EstIntegrationFiscaleActiveProperty = new EntityValueProperty<EntrepriseDescriptionInfosFiscales,EntrepriseDescriptionInfosFiscalesView,bool?>("EstIntegrationFiscaleActive");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityReferenceProperty<EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, IntegrationFiscale, IntegrationFiscaleView> IntegrationFiscaleProperty = new EntityReferenceProperty<EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, IntegrationFiscale, IntegrationFiscaleView>("IntegrationFiscale");
		#endregion
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string RegimeFiscalTVACode
		{
			get { return GetValue<string>((IInputPropertyDescriptor<string>)RegimeFiscalTVACodeProperty); } 
			set { SetValue<string>((IInputPropertyDescriptor<string>)RegimeFiscalTVACodeProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public TypeChoixOption? OptionRegimeFiscalId
		{
			get { return GetValue<TypeChoixOption?>((IInputPropertyDescriptor<TypeChoixOption?>)OptionRegimeFiscalIdProperty); } 
			set { SetValue<TypeChoixOption?>((IInputPropertyDescriptor<TypeChoixOption?>)OptionRegimeFiscalIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstEntrepriseRelevantDGE
		{
			get { return GetValue<bool?>((IInputPropertyDescriptor<bool?>)EstEntrepriseRelevantDGEProperty); } 
			set { SetValue<bool?>((IInputPropertyDescriptor<bool?>)EstEntrepriseRelevantDGEProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string CodeCDI
		{
			get { return GetValue<string>((IInputPropertyDescriptor<string>)CodeCDIProperty); } 
			set { SetValue<string>((IInputPropertyDescriptor<string>)CodeCDIProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string CodeServiceImpots
		{
			get { return GetValue<string>((IInputPropertyDescriptor<string>)CodeServiceImpotsProperty); } 
			set { SetValue<string>((IInputPropertyDescriptor<string>)CodeServiceImpotsProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DatePassageReel
		{
			get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DatePassageReelProperty); } 
			set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DatePassageReelProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstSoumisIS
		{
			get { return GetValue<bool?>((IInputPropertyDescriptor<bool?>)EstSoumisISProperty); } 
			set { SetValue<bool?>((IInputPropertyDescriptor<bool?>)EstSoumisISProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Cle
		{
			get { return GetValue<string>((IInputPropertyDescriptor<string>)CleProperty); } 
			set { SetValue<string>((IInputPropertyDescriptor<string>)CleProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string NumeroDeDossier
		{
			get { return GetValue<string>((IInputPropertyDescriptor<string>)NumeroDeDossierProperty); } 
			set { SetValue<string>((IInputPropertyDescriptor<string>)NumeroDeDossierProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string SIE
		{
			get { return GetValue<string>((IInputPropertyDescriptor<string>)SIEProperty); } 
			set { SetValue<string>((IInputPropertyDescriptor<string>)SIEProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstIntegrationFiscaleActive
		{
			get { return GetValue<bool?>((IInputPropertyDescriptor<bool?>)EstIntegrationFiscaleActiveProperty); }
			set { SetValue<bool?>((IInputPropertyDescriptor<bool?>)EstIntegrationFiscaleActiveProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public IntegrationFiscaleView IntegrationFiscale
		{
			get { return GetValue<IntegrationFiscaleView>((IInputPropertyDescriptor<IntegrationFiscaleView>)IntegrationFiscaleProperty); } 
		}
		
		public EntrepriseDescriptionInfosFiscalesView()
		{
		}
	}
}
