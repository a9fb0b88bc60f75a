using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecap;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecap
{
	public class FiltreConsultationTVARecapUIView : EntityViewBase<FiltreConsultationTVARecapUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreConsultationTVARecapUI, FiltreConsultationTVARecapUIView> FiltreConsultationTVARecapUIViewInstance = new EntityInstanceProperty<FiltreConsultationTVARecapUI, FiltreConsultationTVARecapUIView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreConsultationTVARecapUI, FiltreConsultationTVARecapUIView, bool?> AfficherNonExcluDeclProperty = new EntityValueProperty<FiltreConsultationTVARecapUI, FiltreConsultationTVARecapUIView, bool?>("AfficherNonExcluDecl");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AfficherNonExcluDecl
		{
			get
			{
				return base.GetValue<bool?>(FiltreConsultationTVARecapUIView.AfficherNonExcluDeclProperty);
			}
			set
			{
				base.SetValue<bool?>(FiltreConsultationTVARecapUIView.AfficherNonExcluDeclProperty, value);
			}
		}
	}
}
