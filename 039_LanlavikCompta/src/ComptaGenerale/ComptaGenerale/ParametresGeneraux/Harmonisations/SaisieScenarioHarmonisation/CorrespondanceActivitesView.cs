namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class CorrespondanceActivitesView : CorrespondanceHarmoView<CorrespondanceActivites>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CorrespondanceActivites, CorrespondanceActivitesView> CorrespondanceActivitesViewInstance = new EntityInstanceProperty<CorrespondanceActivites, CorrespondanceActivitesView>();

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CorrespondanceActivites, CorrespondanceActivitesView, string> CodeAxeProperty = new EntityValueProperty<CorrespondanceActivites, CorrespondanceActivitesView, string>("CodeAxe");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CorrespondanceActivites, CorrespondanceActivitesView, bool?> EstRepriseQuantitesInexistantesProperty = new EntityValueProperty<CorrespondanceActivites, CorrespondanceActivitesView, bool?>("EstRepriseQuantitesInexistantes");

        public CorrespondanceActivitesView()
            : base()
        {
            CorrespondanceActivitesViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceActivites, CorrespondanceActivitesView>>(CorrespondanceActivitesViewInstance_SetDefaultValues);
            CorrespondanceActivitesViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<CorrespondanceActivites, CorrespondanceActivitesView>>(CorrespondanceActivitesViewInstance_Validating);
            AncienCodeProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<CorrespondanceActivites, CorrespondanceHarmoView<CorrespondanceActivites>, string>>(AncienCodeProperty_Changing);
            NouveauCodeProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<CorrespondanceActivites, CorrespondanceHarmoView<CorrespondanceActivites>, string>>(NouveauCodeProperty_Changing);
        }

        private void CorrespondanceActivitesViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceActivites, CorrespondanceActivitesView> e)
        {
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceActivites(e.NewEntity);
            e.IsRecordable = false;
        }

        private void CorrespondanceActivitesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CorrespondanceActivites, CorrespondanceActivitesView> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceActivite(e.EntityView.UpdatingEntity));
        }

        private void AncienCodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CorrespondanceActivites, CorrespondanceHarmoView<CorrespondanceActivites>, string> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderSaisieCodeActivite(() => AncienCode, e.ProposedValue));
        }

        private void NouveauCodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CorrespondanceActivites, CorrespondanceHarmoView<CorrespondanceActivites>, string> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderSaisieCodeActivite(() => NouveauCode, e.ProposedValue));
        }

        /// <summary>
        /// Gets the code de l'axe associé
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAxe
        {
            get
            {
                return this.GetValue(CodeAxeProperty);
            }

            set
            {
                this.SetValue(CodeAxeProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether est-ce que les quantités sont reprises
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRepriseQuantitesInexistantes
        {
            get
            {
                return this.GetValue(EstRepriseQuantitesInexistantesProperty);
            }

            set
            {
                this.SetValue(EstRepriseQuantitesInexistantesProperty, value);
            }
        }
    }
}
