namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	using Lanlavik.Data;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	using static Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree;
	using static Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeVersion;


	public class VersionParametrageView : EntityViewBase<VersionParametrage>
	{
		public static readonly ViewValueProperty<VersionParametrageView, string> IconeEstVersionActiveProperty = new("IconeEstVersionActive");
		public static readonly ViewValueProperty<VersionParametrageView, bool> DroitSelectionVersionIntermediaireProperty = new("DroitSelectionVersionIntermediaire", true);

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<VersionParametrage, VersionParametrageView> VersionParametrageViewInstance = new();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, Guid> IdProperty = new("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> BinaireMaxIntermediaireProperty = new("BinaireMaxIntermediaire");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> BinaireMaxMajeurProperty = new("BinaireMaxMajeur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> BinaireMaxRevisionProperty = new("BinaireMaxRevision");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> BinaireMinIntermediaireProperty = new("BinaireMinIntermediaire");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> BinaireMinMajeurProperty = new("BinaireMinMajeur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> BinaireMinRevisionProperty = new("BinaireMinRevision");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, DateTime?> DateCreationProperty = new("DateCreation");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, DateTime?> DateLivraisonClientProperty = new("DateLivraisonClient");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, DateTime?> DateLivraisonTestProperty = new("DateLivraisonTest");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, Guid> EnteteVersionParametrageIdProperty = new("EnteteVersionParametrageId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> NumeroIntermediaireProperty = new("NumeroIntermediaire");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> NumeroMajeurProperty = new("NumeroMajeur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> NumeroRevisionProperty = new("NumeroRevision");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, Guid> PerimetreIdProperty = new("PerimetreId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, EnumStatutVersion> StatutProperty = new("Statut");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, EnumTypeVersion?> TypeVersionProperty = new("TypeVersion");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, Guid?> VersionMajeurIdProperty = new("VersionMajeurId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> MillesimeDeBaseProperty = new("MillesimeDeBase");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, int?> DomaineDeDiffusionIdProperty = new("DomaineDeDiffusionId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionParametrage, VersionParametrageView, EnumEtatValidation> EtatValidationProperty = new("EtatValidation");

		static VersionParametrageView()
		{
			VersionParametrageViewInstance.SetDefaultValues += VersionViewInstance_SetDefaultValues;
			VersionParametrageViewInstance.Validating += VersionParametrageViewInstance_Validating;
			((ValuePropertyDescriptor<VersionParametrage, VersionParametrageView, int?>)MillesimeDeBaseProperty).MaxLength = 4;
		}

		private static void VersionParametrageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<VersionParametrage, VersionParametrageView> e)
		{
			VersionParametrage version = e.EntityView.Entity;
			VersionParametrageView view = e.EntityView;

			if (view.EnteteVersionParametrageId == Guid.Empty)
				e.BusinessResult.AddError(() => version.EnteteVersionParametrageId, DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);

			if (!view.TypeVersion.HasValue)
				e.BusinessResult.AddError(() => version.TypeVersion, DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
			else if (view.TypeVersion.Value == Intermediaire && GuidHelper.IsNullOrEmpty(view.VersionMajeurId))
				e.BusinessResult.AddError(() => version.VersionMajeurId, VersionMajeureObligatoire, BusinessErrorResApplicationParametree.VersionParametrage.VersionMajeureObligatoire);
		}

		private static void VersionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<VersionParametrage, VersionParametrageView> e)
		{
			e.NewEntity.DateCreation = (DateTime?)DateTime.Now;
			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.PerimetreId = (Guid)ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
			e.NewEntity.Statut = EnumStatutVersion.Disponible;
		}

		[DependOn(nameof(MillesimeDeBase))]
		public int? PremierMillesime
		{
			get
			{
				int? millesime = MillesimeDeBase;
				return millesime is null ? null : MillesimeDeBase - 1;
			}
		}

		[DependOn(nameof(NumeroMajeur)), DependOn(nameof(NumeroIntermediaire)), DependOn(nameof(NumeroRevision))]
		public string Numero
		{
			get { return VersionParametrageRules.ObtenirVersionFormatee(this.Entity); }
		}

		[DependOn(nameof(BinaireMaxMajeur)), DependOn(nameof(BinaireMaxIntermediaire)), DependOn(nameof(BinaireMaxRevision))]
		public string NumeroBinaireMax
		{
			get { return VersionParametrageRules.ObtenirVersionBinaireMaxFormatee(this.Entity); }
		}

		[DependOn(nameof(BinaireMinMajeur)), DependOn(nameof(BinaireMinIntermediaire)), DependOn(nameof(BinaireMinRevision))]
		public string NumeroBinaireMin
		{
			get { return VersionParametrageRules.ObtenirVersionBinaireMinFormatee(this.Entity); }
		}

		public string IconeEstVersionActive
		{
			get { return this.GetValue(IconeEstVersionActiveProperty); }
			set { this.SetValue(IconeEstVersionActiveProperty, value); }
		}

		public bool DroitSelectionVersionIntermediaire
		{
			get { return this.GetValue(DroitSelectionVersionIntermediaireProperty); }
			set { this.SetValue(DroitSelectionVersionIntermediaireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return this.GetValue(IdProperty); }
			set { this.SetValue(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? BinaireMaxIntermediaire
		{
			get { return this.GetValue(BinaireMaxIntermediaireProperty); }
			set { this.SetValue(BinaireMaxIntermediaireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? BinaireMaxMajeur
		{
			get { return this.GetValue(BinaireMaxMajeurProperty); }
			set { this.SetValue(BinaireMaxMajeurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? BinaireMaxRevision
		{
			get { return this.GetValue(BinaireMaxRevisionProperty); }
			set { this.SetValue(BinaireMaxRevisionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? BinaireMinIntermediaire
		{
			get { return this.GetValue(BinaireMinIntermediaireProperty); }
			set { this.SetValue(BinaireMinIntermediaireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? BinaireMinMajeur
		{
			get { return this.GetValue(BinaireMinMajeurProperty); }
			set { this.SetValue(BinaireMinMajeurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? BinaireMinRevision
		{
			get { return this.GetValue(BinaireMinRevisionProperty); }
			set { this.SetValue(BinaireMinRevisionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateCreation
		{
			get { return this.GetValue(DateCreationProperty); }
			set { this.SetValue(DateCreationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateLivraisonClient
		{
			get { return this.GetValue(DateLivraisonClientProperty); }
			set { this.SetValue(DateLivraisonClientProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateLivraisonTest
		{
			get { return this.GetValue(DateLivraisonTestProperty); }
			set { this.SetValue(DateLivraisonTestProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid EnteteVersionParametrageId
		{
			get { return this.GetValue(EnteteVersionParametrageIdProperty); }
			set { this.SetValue(EnteteVersionParametrageIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NumeroIntermediaire
		{
			get { return this.GetValue(NumeroIntermediaireProperty); }
			set { this.SetValue(NumeroIntermediaireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NumeroMajeur
		{
			get { return this.GetValue(NumeroMajeurProperty); }
			set { this.SetValue(NumeroMajeurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NumeroRevision
		{
			get { return this.GetValue(NumeroRevisionProperty); }
			set { this.SetValue(NumeroRevisionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
		{
			get { return this.GetValue(PerimetreIdProperty); }
			set { this.SetValue(PerimetreIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumStatutVersion Statut
		{
			get { return this.GetValue(StatutProperty); }
			set { this.SetValue(StatutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumTypeVersion? TypeVersion
		{
			get { return this.GetValue(TypeVersionProperty); }
			set { this.SetValue(TypeVersionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? VersionMajeurId
		{
			get { return this.GetValue(VersionMajeurIdProperty); }
			set { this.SetValue(VersionMajeurIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? MillesimeDeBase
		{
			get { return this.GetValue(MillesimeDeBaseProperty); }
			set { this.SetValue(MillesimeDeBaseProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineDeDiffusionId
		{
			get { return this.GetValue(DomaineDeDiffusionIdProperty); }
			set { this.SetValue(DomaineDeDiffusionIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumEtatValidation EtatValidation
		{
			get { return this.GetValue(EtatValidationProperty); }
			set { this.SetValue(EtatValidationProperty, value); }
		}
	}
}
