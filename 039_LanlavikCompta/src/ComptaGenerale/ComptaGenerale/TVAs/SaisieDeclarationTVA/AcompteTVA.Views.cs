using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
	public class AcompteTVAView : EntityViewBase<AcompteTVA>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA, AcompteTVAView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid?> CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid?>("CptBancaireRemboursement");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> DeclTVAIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("DeclTVAId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("DossierId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?> DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?>("DtAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?> DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?>("DtEnvoi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?> DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?>("DtEnvoiRembt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstAcompteSuspendu");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstEnvoiEdiSansRglt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstGenerationAuto");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA?> EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA?>("EtatDepotRembDGFIP");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("ExcedentsImputes");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> IdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("ImputationCreanceFiscale");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("ModulationAjustement");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtAPayer");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtDeclare");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtInitial");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("RembTVAImmos");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");

		public AcompteTVAView()
		{
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CptBancaireRemboursement
		{
			get { return GetValue<Guid?>(CptBancaireRemboursementProperty); }
			set { SetValue<Guid?>(CptBancaireRemboursementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DeclTVAId
		{
			get { return GetValue<Guid>(DeclTVAIdProperty); }
			set { SetValue<Guid>(DeclTVAIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue<Guid>(DossierIdProperty); }
			set { SetValue<Guid>(DossierIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DtAcompte
		{
			get { return GetValue<DateTime?>(DtAcompteProperty); }
			set { SetValue<DateTime?>(DtAcompteProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DtEnvoi
		{
			get { return GetValue<DateTime?>(DtEnvoiProperty); }
			set { SetValue<DateTime?>(DtEnvoiProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DtEnvoiRembt
		{
			get { return GetValue<DateTime?>(DtEnvoiRembtProperty); }
			set { SetValue<DateTime?>(DtEnvoiRembtProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstAcompteSuspendu
		{
			get { return GetValue<bool?>(EstAcompteSuspenduProperty); }
			set { SetValue<bool?>(EstAcompteSuspenduProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEnvoiEdiSansRglt
		{
			get { return GetValue<bool?>(EstEnvoiEdiSansRgltProperty); }
			set { SetValue<bool?>(EstEnvoiEdiSansRgltProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstGenerationAuto
		{
			get { return GetValue<bool?>(EstGenerationAutoProperty); }
			set { SetValue<bool?>(EstGenerationAutoProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatEnvoiDeclarationTVA EtatDepotDGFIP
		{
			get { return GetValue<EtatEnvoiDeclarationTVA>(EtatDepotDGFIPProperty); }
			set { SetValue<EtatEnvoiDeclarationTVA>(EtatDepotDGFIPProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatEnvoiDeclarationTVA? EtatDepotRembDGFIP
		{
			get { return GetValue<EtatEnvoiDeclarationTVA?>(EtatDepotRembDGFIPProperty); }
			set { SetValue<EtatEnvoiDeclarationTVA?>(EtatDepotRembDGFIPProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? ExcedentsImputes
		{
			get { return GetValue<decimal?>(ExcedentsImputesProperty); }
			set { SetValue<decimal?>(ExcedentsImputesProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ImputationCreanceFiscale
		{
			get { return GetValue<bool?>(ImputationCreanceFiscaleProperty); }
			set { SetValue<bool?>(ImputationCreanceFiscaleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? ModulationAjustement
		{
			get { return GetValue<decimal?>(ModulationAjustementProperty); }
			set { SetValue<decimal?>(ModulationAjustementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MtAPayer
		{
			get { return GetValue<decimal?>(MtAPayerProperty); }
			set { SetValue<decimal?>(MtAPayerProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MtDeclare
		{
			get { return GetValue<decimal?>(MtDeclareProperty); }
			set { SetValue<decimal?>(MtDeclareProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MtInitial
		{
			get { return GetValue<decimal?>(MtInitialProperty); }
			set { SetValue<decimal?>(MtInitialProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? RembTVAImmos
		{
			get { return GetValue<decimal?>(RembTVAImmosProperty); }
			set { SetValue<decimal?>(RembTVAImmosProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclTvaCptBancaireView> ListeCptBancaires
		{
			get { return GetValue<ListView<DeclTvaCptBancaireView>>(ListeCptBancairesProperty); }
		}
	}
}
