using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


// ReSharper disable once CheckNamespace
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO
{
	/// <summary>
	/// Generated view.
	/// </summary>
	public class TiersIdentificationEntrepriseCOUIView : EntityViewBase<TiersIdentificationEntrepriseCOUI>
	{

		#region Properties

		#region Properties defined by view description 

		/// <summary>
		/// Use this descriptor to retrieve the view instance in a view provider.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView> TiersIdentificationEntrepriseCOUIViewInstance = new EntityInstanceProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView>();

		/// <summary>
		/// Use this descriptor to retrieve or change the value of Denomination.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> DenominationProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("Denomination");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of EtablissementId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, Guid> EtablissementIdProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, Guid>("EtablissementId");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of NIC.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> NICProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("NIC");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of NrTVAIntracommunautaire.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> NrTVAIntracommunautaireProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("NrTVAIntracommunautaire");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of Siren.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> SirenProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("Siren");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of Siret.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> SiretProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("Siret");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of NrTVADebut.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> NrTVADebutProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("NrTVADebut");

		/// <summary>
		/// Use this descriptor to retrieve or change the value of NrTVAFin.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> NrTVAFinProperty = new EntityValueProperty<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string>("NrTVAFin");

		/// <summary>
		/// Gets or sets Denomination.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Denomination
		{
			get => GetValue(DenominationProperty);
			set => SetValue(DenominationProperty, value);
		}

		/// <summary>
		/// Gets or sets EtablissementId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid EtablissementId
		{
			get => GetValue(EtablissementIdProperty);
			set => SetValue(EtablissementIdProperty, value);
		}

		/// <summary>
		/// Gets or sets NIC.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NIC
		{
			get => GetValue(NICProperty);
			set => SetValue(NICProperty, value);
		}

		/// <summary>
		/// Gets or sets NrTVAIntracommunautaire.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrTVAIntracommunautaire
		{
			get => GetValue(NrTVAIntracommunautaireProperty);
			set => SetValue(NrTVAIntracommunautaireProperty, value);
		}

		/// <summary>
		/// Gets or sets Siren.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Siren
		{
			get => GetValue(SirenProperty);
			set => SetValue(SirenProperty, value);
		}

		/// <summary>
		/// Gets or sets Siret.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Siret
		{
			get => GetValue(SiretProperty);
			set => SetValue(SiretProperty, value);
		}

		/// <summary>
		/// Gets or sets NrTVADebut.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrTVADebut
		{
			get => GetValue(NrTVADebutProperty);
			set => SetValue(NrTVADebutProperty, value);
		}

		/// <summary>
		/// Gets or sets NrTVAFin.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrTVAFin
		{
			get => GetValue(NrTVAFinProperty);
			set => SetValue(NrTVAFinProperty, value);
		}

		#endregion

		#endregion
		
		static TiersIdentificationEntrepriseCOUIView()
		{
			DefinirLongeurMaxProprietes();
		}

		private static void DefinirLongeurMaxProprietes()
		{
			DenominationProperty.MaxLength = 80;
			SiretProperty.MaxLength = 14;
		}
	}
}
