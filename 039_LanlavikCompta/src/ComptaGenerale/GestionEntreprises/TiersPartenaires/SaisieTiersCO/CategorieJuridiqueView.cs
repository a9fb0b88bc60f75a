using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO
{
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class CategorieJuridiqueView : EntityViewBase<CategorieJuridique>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CategorieJuridique, CategorieJuridiqueView> CategorieJuridiqueViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CategorieJuridique, CategorieJuridiqueView, string> CodeInseeProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CategorieJuridique, CategorieJuridiqueView, string> LibelleProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CategorieJuridique, CategorieJuridiqueView, string> LibelleCourtProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInsee
		{
			get
			{
				return	GetValue<string>(CodeInseeProperty);
			}
			set
			{
				SetValue<string>(CodeInseeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return	GetValue<string>(LibelleProperty);
			}
			set
			{
				SetValue<string>(LibelleProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleCourt
		{
			get
			{
				return	GetValue<string>(LibelleCourtProperty);
			}
			set
			{
				SetValue<string>(LibelleCourtProperty, value);
			}
		}

		static CategorieJuridiqueView()
		{
			CategorieJuridiqueView.CategorieJuridiqueViewInstance = new EntityInstanceProperty<CategorieJuridique, CategorieJuridiqueView>();
			CategorieJuridiqueView.CodeInseeProperty = new EntityValueProperty<CategorieJuridique, CategorieJuridiqueView, string>("CodeInsee");
			CategorieJuridiqueView.LibelleProperty = new EntityValueProperty<CategorieJuridique, CategorieJuridiqueView, string>("Libelle");
			CategorieJuridiqueView.LibelleCourtProperty = new EntityValueProperty<CategorieJuridique, CategorieJuridiqueView, string>("LibelleCourt");
		}

		public CategorieJuridiqueView()
		{
		}
	}
}
