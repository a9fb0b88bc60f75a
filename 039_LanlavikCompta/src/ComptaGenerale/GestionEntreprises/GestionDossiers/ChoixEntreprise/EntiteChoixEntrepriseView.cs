using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	/// <summary>
	/// Vue EntiteChoixEntreprise
	/// </summary>
	public partial class EntiteChoixEntrepriseView : Lanlavik.Windows.Data.EntityViewBase<EntiteChoixEntreprise>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView> EntiteChoixEntrepriseViewInstance =
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> CodePostalProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("CodePostal");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> CodeProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("Code");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> IdentificationProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("Identification");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> NomCommercialProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("NomCommercial");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Guid> IdProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Guid>("Id");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> VilleProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("Ville");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> CategorieRevenuProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("CategorieRevenu");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Int16>> RegimeFiscalProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Int16>>("RegimeFiscal");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView> PartiePrestataireProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView>("PartiePrestataire");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Boolean>> EstVisibleDansLesListesProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Boolean>>("EstVisibleDansLesListes");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Boolean>> EstEtalonProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Boolean>>("EstEtalon");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> PasswordProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("Password");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String> SirenProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.String>("Siren");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Boolean>> EstImmoWebActiveProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprise, EntiteChoixEntrepriseView, System.Nullable<System.Boolean>>("EstImmoWebActive");
		
		/// <summary>
		/// Accesseur sur CodePostal
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodePostal
		{
			get { return GetValue(CodePostalProperty); }
			set { SetValue(CodePostalProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur Code
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur Identification
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Identification
		{
			get { return GetValue(IdentificationProperty); }
			set { SetValue(IdentificationProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur NomCommercial
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NomCommercial
		{
			get { return GetValue(NomCommercialProperty); }
			set { SetValue(NomCommercialProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur Ville
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Ville
		{
			get { return GetValue(VilleProperty); }
			set { SetValue(VilleProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur CategorieRevenu
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CategorieRevenu
		{
			get { return GetValue(CategorieRevenuProperty); }
			set { SetValue(CategorieRevenuProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur RegimeFiscal
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int16> RegimeFiscal
		{
			get { return GetValue(RegimeFiscalProperty); }
			set { SetValue(RegimeFiscalProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur PartiePrestataire
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EntiteChoixEntreprisePrestView PartiePrestataire
		{
			get { return GetValue(PartiePrestataireProperty); }
		}
		
		/// <summary>
		/// Accesseur sur EstVisibleDansLesListes
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstVisibleDansLesListes
		{
			get { return GetValue(EstVisibleDansLesListesProperty); }
			set { SetValue(EstVisibleDansLesListesProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur EstEtalon
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstEtalon
		{
			get { return GetValue(EstEtalonProperty); }
			set { SetValue(EstEtalonProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur Password
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Password
		{
			get { return GetValue(PasswordProperty); }
			set { SetValue(PasswordProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur Siren
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Siren
		{
			get { return GetValue(SirenProperty); }
			set { SetValue(SirenProperty, value); }
		}
		
		/// <summary>
		/// Accesseur sur EstImmoWebActive
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstImmoWebActive
		{
			get { return GetValue(EstImmoWebActiveProperty); }
			set { SetValue(EstImmoWebActiveProperty, value); }
		}
	}
}
