namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	using System;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	public class ScenarioActualisationModeReglementUIView : Lanlavik.Windows.Data.EntityViewBase<ScenarioActualisationModeReglementUI>
	{
		public static readonly ViewValueProperty<ScenarioActualisationModeReglementUIView, System.Boolean> EstSelectionneProperty = new ViewValueProperty<ScenarioActualisationModeReglementUIView, System.Boolean>("EstSelectionne");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView> ScenarioActualisationModeReglementUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.String> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.String>("Code");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.String> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.String>("Libelle");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.Nullable<System.Boolean>> EstActivationNombreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.Nullable<System.Boolean>>("EstActivationNombre");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.String> DeviseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, System.String>("Devise");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept> ConceptActualisationTypeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>("ConceptActualisationType");
		
		public System.Boolean EstSelectionne
		{
			get
			{
				return base.GetValue(EstSelectionneProperty);
			}
			set
			{
				base.SetValue(EstSelectionneProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Code
		{
			get
			{
				return this.GetValue(CodeProperty);
			}
			set
			{
				this.SetValue(CodeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActivationNombre
		{
			get
			{
				return this.GetValue(EstActivationNombreProperty);
			}
			set
			{
				this.SetValue(EstActivationNombreProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Devise
		{
			get
			{
				return this.GetValue(DeviseProperty);
			}
			set
			{
				this.SetValue(DeviseProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept ConceptActualisationType
		{
			get
			{
				return this.GetValue(ConceptActualisationTypeProperty);
			}
			set
			{
				this.SetValue(ConceptActualisationTypeProperty, value);
			}
		}
	}
}
