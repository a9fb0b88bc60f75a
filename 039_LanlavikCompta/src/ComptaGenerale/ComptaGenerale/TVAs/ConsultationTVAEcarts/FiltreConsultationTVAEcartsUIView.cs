namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcarts
{
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	/// <summary>
	/// Vue Filtre de consultation des TVA en écart
	/// </summary>
	public class FiltreConsultationTVAEcartsUIView : EntityViewBase<FiltreConsultationTVAEcartsUI>
	{
		/// <summary>
		/// Description de la propriété FiltreConsultationTVAEcartsUIViewInstance.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreConsultationTVAEcartsUI, FiltreConsultationTVAEcartsUIView> FiltreConsultationTVAEcartsUIViewInstance;
		
		/// <summary>
		/// Description de la propriété AfficherEcartsSignificatifs.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreConsultationTVAEcartsUI, FiltreConsultationTVAEcartsUIView, System.Nullable<bool>> AfficherEcartsSignificatifsProperty;
		
		/// <summary>
		/// Réalise l'initialisation spécifique aux types génériques
		/// </summary>
		static FiltreConsultationTVAEcartsUIView()
		{
			FiltreConsultationTVAEcartsUIViewInstance = new EntityInstanceProperty<FiltreConsultationTVAEcartsUI, FiltreConsultationTVAEcartsUIView>();
			AfficherEcartsSignificatifsProperty = new EntityValueProperty<FiltreConsultationTVAEcartsUI, FiltreConsultationTVAEcartsUIView, System.Nullable<bool>>("AfficherEcartsSignificatifs");
		}
		
		/// <summary>
		/// AfficherEcartsSignificatifs
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> AfficherEcartsSignificatifs
		{
			get
			{
				return GetValue<System.Nullable<bool>>(AfficherEcartsSignificatifsProperty);
			}
			set
			{
				SetValue<System.Nullable<bool>>(AfficherEcartsSignificatifsProperty, value);
			}
		}
	}
}
