namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	using System;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	public class ConceptActualisationUIView : Lanlavik.Windows.Data.EntityViewBase<ConceptActualisationUI>
	{
		public static readonly ViewValueProperty<ConceptActualisationUIView, System.Boolean> EstSelectionneProperty = new ViewValueProperty<ConceptActualisationUIView, System.Boolean>("EstSelectionne", false, ViewPropertyOptions.None);
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConceptActualisationUI, ConceptActualisationUIView> ConceptActualisationUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConceptActualisationUI, ConceptActualisationUIView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConceptActualisationUI, ConceptActualisationUIView, System.String> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConceptActualisationUI, ConceptActualisationUIView, System.String>("Code");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConceptActualisationUI, ConceptActualisationUIView, System.String> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConceptActualisationUI, ConceptActualisationUIView, System.String>("Libelle");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConceptActualisationUI, ConceptActualisationUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept> ConceptActualisationTypeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConceptActualisationUI, ConceptActualisationUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>("ConceptActualisationType");
		
		public System.Boolean EstSelectionne
		{
			get
			{
				return this.GetValue(EstSelectionneProperty);
			}
			set
			{
				this.SetValue(EstSelectionneProperty, value);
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
