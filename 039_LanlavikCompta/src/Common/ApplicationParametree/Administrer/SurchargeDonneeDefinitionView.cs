using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer{
	public class SurchargeDonneeDefinitionView:EntityViewBase<SurchargeDonneeDefinition>{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView> SurchargeDonneeDefinitionViewInstance = new EntityInstanceProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Guid> IdProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?> DateFinSurchargeDomaineProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?>("DateFinSurchargeDomaine");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?> DateFinSurchargeDossierProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?>("DateFinSurchargeDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Guid> DonneeDefinitionIdProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Guid>("DonneeDefinitionId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Boolean?> EstSurchargeableDomaineProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Boolean?>("EstSurchargeableDomaine");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, EnumTypeSurchargeDossier> TypeSurchargeDossierProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, EnumTypeSurchargeDossier>("TypeSurchargeDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Guid> PerimetreIdProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Guid>("PerimetreId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, String> LoginUtilisateurProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, String>("LoginUtilisateur");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?> DateModificationProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?>("DateModification");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?> DateFinSurchargeDomaineDerniereVersionLivreeProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?>("DateFinSurchargeDomaineDerniereVersionLivree");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?> DateFinSurchargeDossierDerniereVersionLivreeProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, DateTime?>("DateFinSurchargeDossierDerniereVersionLivree");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Boolean?> EstSurchargeableDomaineDerniereVersionLivreeProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, Boolean?>("EstSurchargeableDomaineDerniereVersionLivree");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, EnumTypeSurchargeDossier?> TypeSurchargeDossierDerniereVersionLivreeProperty = new EntityValueProperty<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, EnumTypeSurchargeDossier?>("TypeSurchargeDossierDerniereVersionLivree");

		static SurchargeDonneeDefinitionView() {
			SurchargeDonneeDefinitionViewInstance.SetDefaultValues += SurchargeDonneeDefinitionViewInstance_SetDefaultValues;
		}

		static void SurchargeDonneeDefinitionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView> e) {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
            e.NewEntity.LoginUtilisateur = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur;
            e.NewEntity.DateModification = DateTime.Now;
            e.NewEntity.TypeSurchargeDossier = EnumTypeSurchargeDossier.NePasPermettre;
        }

        [DependOn("TypeSurchargeDossier")]
        public bool EstSurchargeableDossier {
            get {
                if (TypeSurchargeDossier == EnumTypeSurchargeDossier.SurchargeAuDossier ||
                    TypeSurchargeDossier == EnumTypeSurchargeDossier.SurchargeAuDossierSurchargeableDomaine) {
                    return true;
                }

                return false;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id {
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinSurchargeDomaine {
			get { return GetValue<DateTime?>(DateFinSurchargeDomaineProperty); }
			set { SetValue<DateTime?>(DateFinSurchargeDomaineProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinSurchargeDossier {
			get { return GetValue<DateTime?>(DateFinSurchargeDossierProperty); }
			set { SetValue<DateTime?>(DateFinSurchargeDossierProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DonneeDefinitionId {
			get { return GetValue<Guid>(DonneeDefinitionIdProperty); }
			set { SetValue<Guid>(DonneeDefinitionIdProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstSurchargeableDomaine {
			get { return GetValue<Boolean?>(EstSurchargeableDomaineProperty); }
			set { SetValue<Boolean?>(EstSurchargeableDomaineProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumTypeSurchargeDossier TypeSurchargeDossier {
			get { return GetValue<EnumTypeSurchargeDossier>(TypeSurchargeDossierProperty); }
			set { SetValue<EnumTypeSurchargeDossier>(TypeSurchargeDossierProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId {
			get { return GetValue<Guid>(PerimetreIdProperty); }
			set { SetValue<Guid>(PerimetreIdProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String LoginUtilisateur {
			get { return GetValue<String>(LoginUtilisateurProperty); }
			set { SetValue<String>(LoginUtilisateurProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateModification {
			get { return GetValue<DateTime?>(DateModificationProperty); }
			set { SetValue<DateTime?>(DateModificationProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinSurchargeDomaineDerniereVersionLivree {
			get { return GetValue<DateTime?>(DateFinSurchargeDomaineDerniereVersionLivreeProperty); }
			set { SetValue<DateTime?>(DateFinSurchargeDomaineDerniereVersionLivreeProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinSurchargeDossierDerniereVersionLivree {
			get { return GetValue<DateTime?>(DateFinSurchargeDossierDerniereVersionLivreeProperty); }
			set { SetValue<DateTime?>(DateFinSurchargeDossierDerniereVersionLivreeProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstSurchargeableDomaineDerniereVersionLivree {
			get { return GetValue<Boolean?>(EstSurchargeableDomaineDerniereVersionLivreeProperty); }
			set { SetValue<Boolean?>(EstSurchargeableDomaineDerniereVersionLivreeProperty, value); }
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumTypeSurchargeDossier? TypeSurchargeDossierDerniereVersionLivree {
			get { return GetValue<EnumTypeSurchargeDossier?>(TypeSurchargeDossierDerniereVersionLivreeProperty); }
			set { SetValue<EnumTypeSurchargeDossier?>(TypeSurchargeDossierDerniereVersionLivreeProperty, value); }
		}
	}
}
