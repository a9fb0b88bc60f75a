namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	using System;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	public class ScenarioActualisationFavoriUIView : Lanlavik.Windows.Data.EntityViewBase<ScenarioActualisationFavoriUI>
	{
		public static readonly ViewValueProperty<ScenarioActualisationFavoriUIView, System.Boolean> EstSelectionneProperty = new ViewValueProperty<ScenarioActualisationFavoriUIView, System.Boolean>("EstSelectionne", false, ViewPropertyOptions.None);
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView> ScenarioActualisationFavoriUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView> LienFavoriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView>("LienFavori");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, System.String> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, System.String>("Libelle");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris> ProvenanceFavoriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris>("ProvenanceFavori");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept> ConceptActualisationTypeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>("ConceptActualisationType");
		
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
		public ScenarioActualisationLienFavoriView LienFavori
		{
			get
			{
				return this.GetValue(LienFavoriProperty);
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
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris ProvenanceFavori
		{
			get
			{
				return this.GetValue(ProvenanceFavoriProperty);
			}
			set
			{
				this.SetValue(ProvenanceFavoriProperty, value);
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
