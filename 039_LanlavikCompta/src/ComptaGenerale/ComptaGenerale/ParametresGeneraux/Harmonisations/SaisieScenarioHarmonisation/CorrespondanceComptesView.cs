namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class CorrespondanceComptesView : CorrespondanceHarmoView<CorrespondanceComptes>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CorrespondanceComptes, CorrespondanceComptesView> CorrespondanceComptesViewInstance = new EntityInstanceProperty<CorrespondanceComptes, CorrespondanceComptesView>();

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CorrespondanceComptes, CorrespondanceComptesView, bool?> EstInverserQuantitesProperty = new EntityValueProperty<CorrespondanceComptes, CorrespondanceComptesView, bool?>("EstInverserQuantites");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CorrespondanceComptes, CorrespondanceComptesView, bool?> EstReportAnaPlanComptableProperty = new EntityValueProperty<CorrespondanceComptes, CorrespondanceComptesView, bool?>("EstReportAnaPlanComptable");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CorrespondanceComptes, CorrespondanceComptesView, bool?> EstTraitementCptAuxiliairesProperty = new EntityValueProperty<CorrespondanceComptes, CorrespondanceComptesView, bool?>("EstTraitementCptAuxiliaires");

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrespondanceComptesView"/> class.
        /// </summary>
        public CorrespondanceComptesView()
            : base()
        {
            CorrespondanceComptesViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<CorrespondanceComptes, CorrespondanceComptesView>>(CorrespondanceComptesViewInstance_Validating);
            AncienCodeProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<CorrespondanceComptes, CorrespondanceHarmoView<CorrespondanceComptes>, string>>(AncienCodeProperty_Changing);
            NouveauCodeProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<CorrespondanceComptes, CorrespondanceHarmoView<CorrespondanceComptes>, string>>(NouveauCodeProperty_Changing);
            CorrespondanceComptesViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceComptes, CorrespondanceComptesView>>(CorrespondanceComptesViewInstance_SetDefaultValues);
        }

        private void CorrespondanceComptesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CorrespondanceComptes, CorrespondanceComptesView> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceCompte(e.EntityView.UpdatingEntity));
        }

        private void CorrespondanceComptesViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceComptes, CorrespondanceComptesView> e)
        {
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceComptes(e.NewEntity);
            e.IsRecordable = false;
        }

        private void NouveauCodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CorrespondanceComptes, CorrespondanceHarmoView<CorrespondanceComptes>, string> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderSaisieCompte(() => NouveauCode, e.ProposedValue));
        }

        private void AncienCodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CorrespondanceComptes, CorrespondanceHarmoView<CorrespondanceComptes>, string> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderSaisieCompte(() => AncienCode, e.ProposedValue));
        }

        /// <summary>
        /// Gets a value indicating whether est-ce que les quantities sont inversées
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstInverserQuantites
        {
            get
            {
                return this.GetValue(EstInverserQuantitesProperty);
            }

            set
            {
                this.SetValue(EstInverserQuantitesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstReportAnaPlanComptable
        {
            get
            {
                return this.GetValue(EstReportAnaPlanComptableProperty);
            }

            set
            {
                this.SetValue(EstReportAnaPlanComptableProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTraitementCptAuxiliaires
        {
            get
            {
                return this.GetValue(EstTraitementCptAuxiliairesProperty);
            }

            set
            {
                this.SetValue(EstTraitementCptAuxiliairesProperty, value);
            }
        }
    }
}
