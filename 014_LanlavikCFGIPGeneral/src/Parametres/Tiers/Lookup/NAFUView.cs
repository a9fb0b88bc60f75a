using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	
	public partial class NAFUView
		: EntityViewBase<NAFU>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<NAFU, NAFUView> NAFUViewInstance
				= new EntityInstanceProperty<NAFU, NAFUView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<NAFU, NAFUView, System.String> CodeProperty
				= new EntityValueProperty<NAFU, NAFUView, System.String>(nameof(Code));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<NAFU, NAFUView, System.String> LibelleProperty
				= new EntityValueProperty<NAFU, NAFUView, System.String>(nameof(Libelle));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<NAFU, NAFUView, Nullable<System.Boolean>> BAProperty
				= new EntityValueProperty<NAFU, NAFUView, Nullable<System.Boolean>>(nameof(BA));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<NAFU, NAFUView, Nullable<System.Boolean>> BICProperty
				= new EntityValueProperty<NAFU, NAFUView, Nullable<System.Boolean>>(nameof(BIC));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<NAFU, NAFUView, Nullable<System.Boolean>> BNCProperty
				= new EntityValueProperty<NAFU, NAFUView, Nullable<System.Boolean>>(nameof(BNC));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<Boolean> BA
		{
			get { return GetValue(BAProperty); }
			set { SetValue(BAProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<Boolean> BIC
		{
			get { return GetValue(BICProperty); }
			set { SetValue(BICProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<Boolean> BNC
		{
			get { return GetValue(BNCProperty); }
			set { SetValue(BNCProperty, value); }
		}
	}
}
