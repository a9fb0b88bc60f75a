namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.Contracts;
	using Lanlavik.Windows.Data;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.CFGIP.General;
	using Lanlavik.Windows.Data.PropertyDescription;


	public class EntrepriseView : TiersView<Entreprise>
	{

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Entreprise, EntrepriseView> EntrepriseViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> SirenProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> CreationDateProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> CessationDateProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Entreprise, EntrepriseView, EntrepriseDescription, EntrepriseDescriptionView> DescriptionProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrTvaIntracommunautaireProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrFiscalProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrNationalEmetteurProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrRCSProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> DateInscriptionRCSProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRCSProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrRMProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> DateInscriptionRMProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRMProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> IcsProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.Guid>> AssocieSignataireIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> MotifCreationProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> DateLiquidationProperty;

		static EntrepriseView()
		{
			EntrepriseViewInstance = new EntityInstanceProperty<Entreprise, EntrepriseView>();
			SirenProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("Siren");
			CreationDateProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("CreationDate");
			CessationDateProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("CessationDate");
			DescriptionProperty = new EntityReferenceProperty<Entreprise, EntrepriseView, EntrepriseDescription, EntrepriseDescriptionView>("Description");
			NrTvaIntracommunautaireProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrTvaIntracommunautaire");
			NrFiscalProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrFiscal");
			NrNationalEmetteurProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrNationalEmetteur");
			NrRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrRCS");
			DateInscriptionRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("DateInscriptionRCS");
			LieuInscriptionRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRCS");
			NrRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrRM");
			DateInscriptionRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("DateInscriptionRM");
			LieuInscriptionRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRM");
			IcsProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("Ics");
			AssocieSignataireIdProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.Guid>>("AssocieSignataireId");
			MotifCreationProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("MotifCreation");
			DateLiquidationProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("DateLiquidation");
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Siren 
		{
			get 
			{ 
				return this.GetValue<string>(SirenProperty); 
			}
			set 
			{ 
				this.SetValue<string>(SirenProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> CreationDate 
		{
			get 
			{ 
				return this.GetValue<System.Nullable<System.DateTime>>(CreationDateProperty); 
			}
			set 
			{ 
				this.SetValue<System.Nullable<System.DateTime>>(CreationDateProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> CessationDate 
		{
			get 
			{ 
				return this.GetValue<System.Nullable<System.DateTime>>(CessationDateProperty); 
			}
			set 
			{ 
				this.SetValue<System.Nullable<System.DateTime>>(CessationDateProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EntrepriseDescriptionView Description 
		{
			get 
			{ 
				return this.GetValue<EntrepriseDescriptionView>(DescriptionProperty); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrTvaIntracommunautaire 
		{
			get 
			{ 
				return this.GetValue<string>(NrTvaIntracommunautaireProperty); 
			}
			set 
			{ 
				this.SetValue<string>(NrTvaIntracommunautaireProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrFiscal 
		{
			get 
			{ 
				return this.GetValue<string>(NrFiscalProperty); 
			}
			set 
			{ 
				this.SetValue<string>(NrFiscalProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrNationalEmetteur 
		{
			get 
			{ 
				return this.GetValue<string>(NrNationalEmetteurProperty); 
			}
			set 
			{ 
				this.SetValue<string>(NrNationalEmetteurProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrRCS 
		{
			get 
			{ 
				return this.GetValue<string>(NrRCSProperty); 
			}
			set 
			{ 
				this.SetValue<string>(NrRCSProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateInscriptionRCS 
		{
			get 
			{ 
				return this.GetValue<System.Nullable<System.DateTime>>(DateInscriptionRCSProperty); 
			}
			set 
			{ 
				this.SetValue<System.Nullable<System.DateTime>>(DateInscriptionRCSProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LieuInscriptionRCS 
		{
			get 
			{ 
				return this.GetValue<string>(LieuInscriptionRCSProperty); 
			}
			set 
			{ 
				this.SetValue<string>(LieuInscriptionRCSProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrRM 
		{
			get 
			{ 
				return this.GetValue<string>(NrRMProperty); 
			}
			set 
			{ 
				this.SetValue<string>(NrRMProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateInscriptionRM 
		{
			get 
			{ 
				return this.GetValue<System.Nullable<System.DateTime>>(DateInscriptionRMProperty); 
			}
			set 
			{ 
				this.SetValue<System.Nullable<System.DateTime>>(DateInscriptionRMProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LieuInscriptionRM 
		{
			get 
			{ 
				return this.GetValue<string>(LieuInscriptionRMProperty); 
			}
			set 
			{ 
				this.SetValue<string>(LieuInscriptionRMProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Ics 
		{
			get 
			{ 
				return this.GetValue<string>(IcsProperty); 
			}
			set 
			{ 
				this.SetValue<string>(IcsProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> AssocieSignataireId 
		{
			get 
			{ 
				return this.GetValue<System.Nullable<System.Guid>>(AssocieSignataireIdProperty); 
			}
			set 
			{ 
				this.SetValue<System.Nullable<System.Guid>>(AssocieSignataireIdProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string MotifCreation 
		{
			get 
			{ 
				return this.GetValue<string>(MotifCreationProperty); 
			}
			set 
			{ 
				this.SetValue<string>(MotifCreationProperty, value); 
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateLiquidation 
		{
			get 
			{ 
				return this.GetValue<System.Nullable<System.DateTime>>(DateLiquidationProperty); 
			}
			set 
			{ 
				this.SetValue<System.Nullable<System.DateTime>>(DateLiquidationProperty, value); 
			}
		}
	}
}
