namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Entity view source for entity 'EcritureModeleCategorie'.
	/// </summary>
	public class EcritureModeleCategorieView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView> EcritureModeleCategorieViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView , System.Nullable<int>> IdDomaineProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView , System.Guid> IdDossierProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView , System.Guid> IdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView , string> LibelleProperty;
		
		static EcritureModeleCategorieView()
		{
			EcritureModeleCategorieViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView >();
			IdDomaineProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView, System.Nullable<int>>("IdDomaine");
			IdDossierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView, System.Guid>("IdDossier");
			IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView, System.Guid>("Id");
			LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleCategorie, EcritureModeleCategorieView, string>("Libelle");
			LibelleProperty.MaxLength = 80;
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> IdDomaine
		{
			get
			{
				return this.GetValue(IdDomaineProperty);
			}
			set
			{
				this.SetValue(IdDomaineProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdDossier
		{
			get
			{
				return this.GetValue(IdDossierProperty);
			}
			set
			{
				this.SetValue(IdDossierProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}
	}
}
