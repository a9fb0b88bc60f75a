using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


// ReSharper disable once CheckNamespace
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO
{
	/// <summary>
	/// Generated view.
	/// </summary>
	public class TiersIdentificationCOUIView : EntityViewBase<TiersIdentificationCOUI>
	{

		#region Properties

		#region Properties defined by viewbase

		/// <summary>
		/// DroitTypeDenomination property.
		/// </summary>
		public static readonly ViewValueProperty<TiersIdentificationCOUIView, RightType> DroitTypeDenominationProperty = new ViewValueProperty<TiersIdentificationCOUIView, RightType>("DroitTypeDenomination", RightType.ReadOnly);
		
		/// <summary>
		/// Gets or sets property <see cref="DroitTypeDenomination" />.
		/// </summary>

		public RightType DroitTypeDenomination
		{
			get => this.GetValue(DroitTypeDenominationProperty);
			set => this.SetValue(DroitTypeDenominationProperty, value);
		}

		#endregion

		#region Properties defined by view description 

		/// <summary>
		/// Use this descriptor to retrieve the view instance in a view provider.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView> TiersIdentificationCOUIViewInstance = new EntityInstanceProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView>();

		/// <summary>
		/// Use this descriptor to retrieve or change the value of CategorieJuridiqueCodeInsee.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string> CategorieJuridiqueCodeInseeProperty = new EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string>("CategorieJuridiqueCodeInsee");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of NomCommercial.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string> NomCommercialProperty = new EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string>("NomCommercial");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of NomNaissance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string> NomNaissanceProperty = new EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string>("NomNaissance");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of Prenom.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string> PrenomProperty = new EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, string>("Prenom");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of TitreId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, Guid?> TitreIdProperty = new EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, Guid?>("TitreId");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of TypeDenomination.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, TypeDenomination> TypeDenominationProperty = new EntityValueProperty<TiersIdentificationCOUI, TiersIdentificationCOUIView, TypeDenomination>("TypeDenomination");

		/// <summary>
		/// Gets or sets CategorieJuridiqueCodeInsee.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CategorieJuridiqueCodeInsee
		{
			get => GetValue(CategorieJuridiqueCodeInseeProperty);
			set => SetValue(CategorieJuridiqueCodeInseeProperty, value);
		}

		/// <summary>
		/// Gets or sets NomCommercial.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomCommercial
		{
			get => GetValue(NomCommercialProperty);
			set => SetValue(NomCommercialProperty, value);
		}

		/// <summary>
		/// Gets or sets NomNaissance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomNaissance
		{
			get => GetValue(NomNaissanceProperty);
			set => SetValue(NomNaissanceProperty, value);
		}

		/// <summary>
		/// Gets or sets Prenom.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Prenom
		{
			get => GetValue(PrenomProperty);
			set => SetValue(PrenomProperty, value);
		}

		/// <summary>
		/// Gets or sets TitreId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? TitreId
		{
			get => GetValue(TitreIdProperty);
			set => SetValue(TitreIdProperty, value);
		}

		/// <summary>
		/// Gets or sets TypeDenomination.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeDenomination TypeDenomination
		{
			get => GetValue(TypeDenominationProperty);
			set => SetValue(TypeDenominationProperty, value);
		}

		#endregion

		#endregion
		
		static TiersIdentificationCOUIView()
		{
			DefinirLongeurMaxProprietes();
		}

		private static void DefinirLongeurMaxProprietes()
		{
			NomCommercialProperty.MaxLength = 80;
			PrenomProperty.MaxLength = 30;
			NomNaissanceProperty.MaxLength = 40;
		}
	}
}
