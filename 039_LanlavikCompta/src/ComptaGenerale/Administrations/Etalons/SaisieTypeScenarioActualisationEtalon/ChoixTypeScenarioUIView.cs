namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieTypeScenarioActualisationEtalon
{
	using System.CodeDom.Compiler;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class ChoixTypeScenarioUIView : EntityViewBase<ChoixTypeScenarioUI>
	{
		// Type descriptor property definitions
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ChoixTypeScenarioUI, ChoixTypeScenarioUIView> ChoixTypeScenarioUIViewInstance = new EntityInstanceProperty<ChoixTypeScenarioUI, ChoixTypeScenarioUIView>();

		// IInputPropertyDescriptor`1 descriptor properties
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>> EstPredefiniProperty = new EntityValueProperty<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>>("EstPredefini");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>> EstPersonnaliseProperty = new EntityValueProperty<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>>("EstPersonnalise");
		
		// Other static constructor calls
		static ChoixTypeScenarioUIView()
		{
            ((UpdatablePropertyDescriptor<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>>)ChoixTypeScenarioUIView.EstPredefiniProperty).Changed += EstPredefiniProperty_Changed;
            ((UpdatablePropertyDescriptor<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>>)ChoixTypeScenarioUIView.EstPersonnaliseProperty).Changed += EstPersonnaliseProperty_Changed;
		}

		// EntityValueProperty`1 event handlers
        // Event handler for EstPersonnaliseProperty
        private static void EstPersonnaliseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>> e)
        {
            var currentEntityView = e.EntityView;
            var value = e.CurrentValue;
            currentEntityView.EstPredefini = (value.HasValue ? !value.GetValueOrDefault() : (System.Nullable<bool>)null);
        }
        // Event handler for EstPredefiniProperty
        private static void EstPredefiniProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixTypeScenarioUI, ChoixTypeScenarioUIView, System.Nullable<bool>> e)
        {
            var currentEntityView = e.EntityView;
            var value = e.CurrentValue;
            currentEntityView.EstPersonnalise = (value.HasValue ? !value.GetValueOrDefault() : (System.Nullable<bool>)null);
        }

		// IInputPropertyDescriptor`1 descriptor properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPredefini
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ChoixTypeScenarioUIView.EstPredefiniProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ChoixTypeScenarioUIView.EstPredefiniProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPersonnalise
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ChoixTypeScenarioUIView.EstPersonnaliseProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ChoixTypeScenarioUIView.EstPersonnaliseProperty, value);
            }
        }
	}
}
