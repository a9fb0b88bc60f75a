namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	using System;
	public class ScenarioActualisationLienFavoriView : Lanlavik.Windows.Data.EntityViewBase<ScenarioActualisationLienFavori>
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView> ScenarioActualisationLienFavoriViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView, System.Guid> IdFonctionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView, System.Guid>("IdFonctionnel");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView, System.String> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView, System.String>("Code");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView, System.Guid> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationLienFavori, ScenarioActualisationLienFavoriView, System.Guid>("PerimetreId");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdFonctionnel
		{
			get
			{
				return this.GetValue(IdFonctionnelProperty);
			}
			set
			{
				this.SetValue(IdFonctionnelProperty, value);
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
		public System.Guid PerimetreId
		{
			get
			{
				return this.GetValue(PerimetreIdProperty);
			}
			set
			{
				this.SetValue(PerimetreIdProperty, value);
			}
		}
	}
}
