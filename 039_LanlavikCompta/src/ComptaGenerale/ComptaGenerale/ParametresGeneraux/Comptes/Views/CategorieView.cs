using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	public class CategorieView : EntityViewBase<Categorie>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Categorie, CategorieView> CategorieViewInstance = new EntityInstanceProperty<Categorie, CategorieView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, int?> DomaineIdProperty = new EntityValueProperty<Categorie, CategorieView, int?>("DomaineId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, Guid> DossierIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("DossierId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdFonctionnelProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("IdFonctionnel");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, string> LibelleProperty = new EntityValueProperty<Categorie, CategorieView, string>("Libelle");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, string> NomIconeProperty = new EntityValueProperty<Categorie, CategorieView, string>("NomIcone");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, decimal?> TauxLibreProperty = new EntityValueProperty<Categorie, CategorieView, decimal?>("TauxLibre");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstSupprimeProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstSupprime");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, Guid> RubriqueIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("RubriqueId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, string> CodeTypeTauxTVAProperty = new EntityValueProperty<Categorie, CategorieView, string>("CodeTypeTauxTVA");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstCategorieConsultationProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstCategorieConsultation");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstCategorieReleveBancaireProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstCategorieReleveBancaire");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Categorie, CategorieView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori, FavoriView> FavoriProperty = new EntityReferenceProperty<Categorie, CategorieView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori, FavoriView>("Favori");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get
			{
				return GetValue(DomaineIdProperty);
			}
			set
			{
				SetValue(DomaineIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return GetValue(DossierIdProperty);
			}
			set
			{
				SetValue(DossierIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdFonctionnel
		{
			get
			{
				return GetValue(IdFonctionnelProperty);
			}
			set
			{
				SetValue(IdFonctionnelProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomIcone
		{
			get
			{
				return GetValue(NomIconeProperty);
			}
			set
			{
				SetValue(NomIconeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? TauxLibre
		{
			get
			{
				return GetValue(TauxLibreProperty);
			}
			set
			{
				SetValue(TauxLibreProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSupprime
		{
			get
			{
				return GetValue(EstSupprimeProperty);
			}
			set
			{
				SetValue(EstSupprimeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid RubriqueId
		{
			get
			{
				return GetValue(RubriqueIdProperty);
			}
			set
			{
				SetValue(RubriqueIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTypeTauxTVA
		{
			get
			{
				return GetValue(CodeTypeTauxTVAProperty);
			}
			set
			{
				SetValue(CodeTypeTauxTVAProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCategorieConsultation
		{
			get
			{
				return GetValue(EstCategorieConsultationProperty);
			}
			set
			{
				SetValue(EstCategorieConsultationProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCategorieReleveBancaire
		{
			get
			{
				return GetValue(EstCategorieReleveBancaireProperty);
			}
			set
			{
				SetValue(EstCategorieReleveBancaireProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FavoriView Favori
		{
			get
			{
				return GetValue(FavoriProperty);
			}
		}
	}
}
