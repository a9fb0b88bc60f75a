namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Windows.Data;
	
	public class CompteBancaireView : EntityViewBase<CompteBancaire>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return this.GetValue(IdProperty); } 
			set { this.SetValue(IdProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Pays
		{
			get { return this.GetValue(PaysProperty); } 
			set { this.SetValue(PaysProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Iban
		{
			get { return this.GetValue(IbanProperty); } 
			set { this.SetValue(IbanProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeBic
		{
			get { return this.GetValue(CodeBicProperty); } 
			set { this.SetValue(CodeBicProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeBanque
		{
			get { return this.GetValue(CodeBanqueProperty); } 
			set { this.SetValue(CodeBanqueProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeGuichet
		{
			get { return this.GetValue(CodeGuichetProperty); } 
			set { this.SetValue(CodeGuichetProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Domiciliation
		{
			get { return this.GetValue(DomiciliationProperty); } 
			set { this.SetValue(DomiciliationProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroCompte
		{
			get { return this.GetValue(NumeroCompteProperty); } 
			set { this.SetValue(NumeroCompteProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CleRib
		{
			get { return this.GetValue(CleRibProperty); } 
			set { this.SetValue(CleRibProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Titulaire
		{
			get { return this.GetValue(TitulaireProperty); } 
			set { this.SetValue(TitulaireProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return this.GetValue(LibelleProperty); } 
			set { this.SetValue(LibelleProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCloture
		{
			get { return this.GetValue(DateClotureProperty); } 
			set { this.SetValue(DateClotureProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroContrat
		{
			get { return this.GetValue(NumeroContratProperty); } 
			set { this.SetValue(NumeroContratProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ReferenceUniqueMandatView> ListeAutorisations
		{
			get { return this.GetValue(ListeAutorisationsProperty); } 
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Tiers.NormeSEPA NormeSEPA
		{
			get { return this.GetValue(NormeSEPAProperty); } 
			set { this.SetValue(NormeSEPAProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstDefaut
		{
			get { return this.GetValue(EstDefautProperty); } 
			set { this.SetValue(EstDefautProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDesactivation
		{
			get { return this.GetValue(DateDesactivationProperty); } 
			set { this.SetValue(DateDesactivationProperty, value); }
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView> CompteBancaireViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView>();
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Guid>("Id");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> PaysProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("Pays");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> IbanProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("Iban");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> CodeBicProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("CodeBic");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> CodeBanqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("CodeBanque");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> CodeGuichetProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("CodeGuichet");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> DomiciliationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("Domiciliation");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> NumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("NumeroCompte");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> CleRibProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("CleRib");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> TitulaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("Titulaire");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("Libelle");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>> DateClotureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>>("DateCloture");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string> NumeroContratProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, string>("NumeroContrat");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView> ListeAutorisationsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView>("ListeAutorisations");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, Lanlavik.CFGIP.General.Tiers.NormeSEPA> NormeSEPAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, Lanlavik.CFGIP.General.Tiers.NormeSEPA>("NormeSEPA");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Nullable<bool>> EstDefautProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Nullable<bool>>("EstDefaut");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>> DateDesactivationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>>("DateDesactivation");
	}
}
