namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

	/// <summary>Vue sur le composant TVALookup</summary>
	public class TVALookupView : EntityViewBase<ComptaGenerale.TVAs.Listes.TVALookup>
	{
		/// <summary>Code</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue<string>(TVALookupView.CodeProperty);
			}
			set
			{
				this.SetValue<string>(TVALookupView.CodeProperty, value);
			}
		}
		
		/// <summary>Code du territoire TVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTerritoireTVA
		{
			get
			{
				return this.GetValue<string>(TVALookupView.CodeTerritoireTVAProperty);
			}
			set
			{
				this.SetValue<string>(TVALookupView.CodeTerritoireTVAProperty, value);
			}
		}
		
		/// <summary>Compte</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Compte
		{
			get
			{
				return this.GetValue<string>(TVALookupView.CompteProperty);
			}
			set
			{
				this.SetValue<string>(TVALookupView.CompteProperty, value);
			}
		}
		
		/// <summary>DateDebut</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebut
		{
			get
			{
				return this.GetValue<DateTime?>(TVALookupView.DateDebutProperty);
			}
			set
			{
				this.SetValue<DateTime?>(TVALookupView.DateDebutProperty, value);
			}
		}
		
		/// <summary>DateFin</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFin
		{
			get
			{
				return this.GetValue<DateTime?>(TVALookupView.DateFinProperty);
			}
			set
			{
				this.SetValue<DateTime?>(TVALookupView.DateFinProperty, value);
			}
		}

		/// <summary>DossierId </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return this.GetValue<Guid>(TVALookupView.DossierIdProperty);
			}
			set
			{
				this.SetValue<Guid>(TVALookupView.DossierIdProperty, value);
			}
		}
		
		/// <summary>FaitGenerateurTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FaitGenerateurTVA? FaitGenerateurTVA
		{
			get
			{
				return this.GetValue<FaitGenerateurTVA?>(TVALookupView.FaitGenerateurTVAProperty);
			}
			set
			{
				this.SetValue<FaitGenerateurTVA?>(TVALookupView.FaitGenerateurTVAProperty, value);
			}
		}
		
		/// <summary>Id</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(TVALookupView.IdProperty);
			}
			set
			{
				this.SetValue<Guid>(TVALookupView.IdProperty, value);
			}
		}
		
		/// <summary>Libelle</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue<string>(TVALookupView.LibelleProperty);
			}
			set
			{
				this.SetValue<string>(TVALookupView.LibelleProperty, value);
			}
		}
		
		/// <summary>TauxActif</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? TauxActif
		{
			get
			{
				return this.GetValue<decimal?>(TVALookupView.TauxActifProperty);
			}
			set
			{
				this.SetValue<decimal?>(TVALookupView.TauxActifProperty, value);
			}
		}
		
		/// <summary>TauxLibre</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? TauxLibre
		{
			get
			{
				return this.GetValue<decimal?>(TVALookupView.TauxLibreProperty);
			}
			set
			{
				this.SetValue<decimal?>(TVALookupView.TauxLibreProperty, value);
			}
		}
		
		/// <summary>TypeCodeTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeCodeTVA TypeCodeTVA
		{
			get
			{
				return this.GetValue<TypeCodeTVA>(TVALookupView.TypeCodeTVAProperty);
			}
			set
			{
				this.SetValue<TypeCodeTVA>(TVALookupView.TypeCodeTVAProperty, value);
			}
		}
		
		/// <summary>TypeTauxTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeTauxTVAView TypeTauxTVA
		{
			get
			{
				return this.GetValue<TypeTauxTVAView>(TVALookupView.TypeTauxTVAProperty);
			}
		}
		
		/// <summary>Déclaration de la propriété instance</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView> TVALookupViewInstance;

		/// <summary>Déclaration de la propriété Code</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string> CodeProperty;

		/// <summary>Déclaration de la propriété CodeTerritoireTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string> CodeTerritoireTVAProperty;

		/// <summary>Déclaration de la propriété Compte</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string> CompteProperty;

		/// <summary>Déclaration de la propriété DateDebut</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, DateTime?> DateDebutProperty;

		/// <summary>Déclaration de la propriété DateFin</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, DateTime?> DateFinProperty;

		/// <summary>Déclaration de la propriété DossierId</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, Guid> DossierIdProperty;

		/// <summary>Déclaration de la propriété FaitGenerateurTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, FaitGenerateurTVA?> FaitGenerateurTVAProperty;

		/// <summary>Déclaration de la propriété Id</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, Guid> IdProperty;

		/// <summary>Déclaration de la propriété Libelle</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string> LibelleProperty;

		/// <summary>Déclaration de la propriété TauxActif</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, decimal?> TauxActifProperty;

		/// <summary>Déclaration de la propriété TauxLibre</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, decimal?> TauxLibreProperty;

		/// <summary>Déclaration de la propriété TypeCodeTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, TypeCodeTVA> TypeCodeTVAProperty;

		/// <summary>Déclaration de la propriété TypeTauxTVA</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAProperty;

		/// <summary>Constructeur statique pour initialiser les PropertyDescription</summary>
		static TVALookupView()
		{
			TVALookupView.TVALookupViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView>();
			TVALookupView.CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string>("Code");
			TVALookupView.CodeTerritoireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string>("CodeTerritoireTVA");
			TVALookupView.CompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string>("Compte");
			TVALookupView.DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, DateTime?>("DateDebut");
			TVALookupView.DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, DateTime?>("DateFin");
			TVALookupView.DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, Guid>("DossierId");
			TVALookupView.FaitGenerateurTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, FaitGenerateurTVA?>("FaitGenerateurTVA");
			TVALookupView.IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, Guid>("Id");
			TVALookupView.LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, string>("Libelle");
			TVALookupView.TauxActifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, decimal?>("TauxActif");
			TVALookupView.TauxLibreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, decimal?>("TauxLibre");
			TVALookupView.TypeCodeTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, TypeCodeTVA>("TypeCodeTVA");
			TVALookupView.TypeTauxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ComptaGenerale.TVAs.Listes.TVALookup, TVALookupView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA, TypeTauxTVAView>("TypeTauxTVA");
		}
	}
}
