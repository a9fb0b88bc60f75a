namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	public class ScenarioActualisationFavoriView : Lanlavik.Windows.Data.EntityViewBase<ScenarioActualisationFavori>
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationFavori, ScenarioActualisationFavoriView> ScenarioActualisationFavoriViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationFavori, ScenarioActualisationFavoriView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ScenarioActualisationFavori, ScenarioActualisationFavoriView, ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView> LienFavoriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ScenarioActualisationFavori, ScenarioActualisationFavoriView, ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView>("LienFavori");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavori, ScenarioActualisationFavoriView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris> ProvenanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationFavori, ScenarioActualisationFavoriView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris>("Provenance");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ScenarioActualisationLienFavoriView LienFavori
		{
			get
			{
				return this.GetValue(LienFavoriProperty);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris Provenance
		{
			get
			{
				return this.GetValue(ProvenanceProperty);
			}
			set
			{
				this.SetValue(ProvenanceProperty, value);
			}
		}
	}
}
