using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite
{
	/// <summary>
	/// Classe de représentation de l'entité Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.FiltreParamActiviteUI
	/// </summary>
	public class FiltreParamActiviteUIView : EntityViewBase<FiltreParamActiviteUI>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreParamActiviteUI, FiltreParamActiviteUIView> FiltreParamActiviteUIViewInstance = new EntityInstanceProperty<FiltreParamActiviteUI, FiltreParamActiviteUIView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<FiltreParamActiviteUI, FiltreParamActiviteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.AxeView> AxeProperty = new EntityReferenceProperty<FiltreParamActiviteUI, FiltreParamActiviteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.AxeView>("Axe");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.AxeView Axe
		{
			get
			{
				return this.GetValue(AxeProperty);
			}
		}
	}
}
