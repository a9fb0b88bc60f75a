namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <inheritdoc />
    public class FiltresConsultationMvtGLAnalytiqueView : EntityViewBase<FiltresConsultationMvtGLAnalytique>
    {
        /// <summary>
        /// Visibilité de la case à cocher du stock appro
        /// </summary>
        public static readonly ViewValueProperty<FiltresConsultationMvtGLAnalytiqueView, RightType> FiltresStockApproVisibilityProperty = new ViewValueProperty<FiltresConsultationMvtGLAnalytiqueView, RightType>("FiltresStockApproVisibility");

        /// <summary>
        /// Type d'autorisation du droit de changement de période
        /// </summary>
        public static readonly ViewValueProperty<FiltresConsultationMvtGLAnalytiqueView, RightType> ChangementDePeriodeRightTypeProperty = new ViewValueProperty<FiltresConsultationMvtGLAnalytiqueView, RightType>("ChangementDePeriodeRightType");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView> FiltresConsultationMvtGLAnalytiqueViewInstance = new EntityInstanceProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, EtatCompteStockAppro> FiltreEtatCompteStockApproProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, EtatCompteStockAppro>("FiltreEtatCompteStockAppro");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?> EstGestionStockApproActiveeProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>("EstGestionStockApproActivee");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?> RegrouperParActiviteProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>("RegrouperParActivite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?> VentilerParActiviteProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>("VentilerParActivite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, Guid?> CompteLieStockMagasinIdProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, Guid?>("CompteLieStockMagasinId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, Guid?> CompteLieStockEnCoursIdProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, Guid?>("CompteLieStockEnCoursId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?> EstConsultationExerciceCompletProperty = new EntityValueProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>("EstConsultationExerciceComplet");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, CodeActivite, CodeActiviteView> FiltreCodeActiviteDebutProperty = new EntityReferenceProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, CodeActivite, CodeActiviteView>("FiltreCodeActiviteDebut");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, CodeActivite, CodeActiviteView> FiltreCodeActiviteFinProperty = new EntityReferenceProperty<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, CodeActivite, CodeActiviteView>("FiltreCodeActiviteFin");

        /// <summary>
        /// Visibilité des filtres du stock appro
        /// </summary>
        public Lanlavik.Rights.RightType FiltresStockApproVisibility
        {
            get
            {
                return this.GetValue(FiltresStockApproVisibilityProperty);
            }

            set
            {
                this.SetValue(FiltresStockApproVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Type d'autorisation du droit de changement de période
        /// </summary>
        public Lanlavik.Rights.RightType ChangementDePeriodeRightType
        {
            get
            {
                return this.GetValue(ChangementDePeriodeRightTypeProperty);
            }

            set
            {
                this.SetValue(ChangementDePeriodeRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Type d'autorisation du droit VentilerParActivite
        /// </summary>
        [DependOn(nameof(EstGestionStockApproActivee))]
        public RightType VentilerParActiviteRightType
        {
            get
            {
                return this.EstGestionStockApproActivee != true ? RightType.Hidden : RightType.Update;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatCompteStockAppro FiltreEtatCompteStockAppro
        {
            get
            {
                return this.GetValue(FiltreEtatCompteStockApproProperty);
            }

            set
            {
                this.SetValue(FiltreEtatCompteStockApproProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGestionStockApproActivee
        {
            get
            {
                return this.GetValue(EstGestionStockApproActiveeProperty);
            }

            set
            {
                this.SetValue(EstGestionStockApproActiveeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RegrouperParActivite
        {
            get
            {
                return this.GetValue(RegrouperParActiviteProperty);
            }

            set
            {
                this.SetValue(RegrouperParActiviteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? VentilerParActivite
        {
            get
            {
                return this.GetValue(VentilerParActiviteProperty);
            }

            set
            {
                this.SetValue(VentilerParActiviteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteLieStockMagasinId
        {
            get
            {
                return this.GetValue(CompteLieStockMagasinIdProperty);
            }

            set
            {
                this.SetValue(CompteLieStockMagasinIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteLieStockEnCoursId
        {
            get
            {
                return this.GetValue(CompteLieStockEnCoursIdProperty);
            }

            set
            {
                this.SetValue(CompteLieStockEnCoursIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstConsultationExerciceComplet
        {
            get
            {
                return this.GetValue(EstConsultationExerciceCompletProperty);
            }

            set
            {
                this.SetValue(EstConsultationExerciceCompletProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView FiltreCodeActiviteDebut
        {
            get
            {
                return this.GetValue(FiltreCodeActiviteDebutProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView FiltreCodeActiviteFin
        {
            get
            {
                return this.GetValue(FiltreCodeActiviteFinProperty);
            }
        }

        static FiltresConsultationMvtGLAnalytiqueView()
        {
            FiltresConsultationMvtGLAnalytiqueViewInstance.Validating += FiltresConsultationMvtGLAnalytiqueViewInstance_Validating;
        }

        private static void FiltresConsultationMvtGLAnalytiqueViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView> e)
        {
            if (!string.IsNullOrEmpty(e.EntityView.FiltreCodeActiviteDebut.CodeFusion) &&
                !string.IsNullOrEmpty(e.EntityView.FiltreCodeActiviteFin.CodeFusion) &&
                CodeActiviteRules.Compare(e.EntityView.FiltreCodeActiviteDebut, e.EntityView.FiltreCodeActiviteFin) > 0)
            {
                e.BusinessResult.AddError(() => e.EntityView.FiltreCodeActiviteFin.CodeFusion, BusinessErrorKindsCompta.Common.ValeurDebutSuperieureValeurFin, ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("FiltreActiviteDebutSuperieureFin"));
            }
        }
    }
}
