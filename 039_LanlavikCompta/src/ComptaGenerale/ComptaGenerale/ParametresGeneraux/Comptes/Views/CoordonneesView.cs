namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	using System;
	using System.CodeDom.Compiler;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;


	public class CoordonneesView : EntityViewBase<Coordonnees>
	{
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Coordonnees, CoordonneesView> CoordonneesViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Coordonnees, CoordonneesView, Guid> IdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> TelephoneFixeProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> TelephonePortableProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> TelephoneFaxProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> EmailProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> SiteWebProperty;

		
		static CoordonneesView()
		{
			CoordonneesViewInstance = new EntityInstanceProperty<Coordonnees, CoordonneesView>();
			IdProperty = new EntityValueProperty<Coordonnees, CoordonneesView, Guid>("Id");
			TelephoneFixeProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephoneFixe");
			TelephonePortableProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephonePortable");
			TelephoneFaxProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephoneFax");
			EmailProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("Email");
			SiteWebProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("SiteWeb");
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id 
		{
			get 
			{ 
				return this.GetValue<System.Guid>(IdProperty); 
			}
			set 
			{ 
				this.SetValue<System.Guid>(IdProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TelephoneFixe 
		{
			get 
			{ 
				return this.GetValue<string>(TelephoneFixeProperty); 
			}
			set 
			{ 
				this.SetValue<string>(TelephoneFixeProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TelephonePortable 
		{
			get 
			{ 
				return this.GetValue<string>(TelephonePortableProperty); 
			}
			set 
			{ 
				this.SetValue<string>(TelephonePortableProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TelephoneFax 
		{
			get 
			{ 
				return this.GetValue<string>(TelephoneFaxProperty); 
			}
			set 
			{ 
				this.SetValue<string>(TelephoneFaxProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Email 
		{
			get 
			{ 
				return this.GetValue<string>(EmailProperty); 
			}
			set 
			{ 
				this.SetValue<string>(EmailProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string SiteWeb 
		{
			get 
			{ 
				return this.GetValue<string>(SiteWebProperty); 
			}
			set 
			{ 
				this.SetValue<string>(SiteWebProperty, value); 
			}
		}
	}
}
