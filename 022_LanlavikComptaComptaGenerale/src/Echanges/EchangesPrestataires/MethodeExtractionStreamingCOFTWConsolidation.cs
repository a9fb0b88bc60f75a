using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Méthode pour extraire toutes les lignes du SQL dans un fichier (Consolidation),
	/// en mode streaming [format COFTW]
	/// </summary>
	public class MethodeExtractionStreamingCOFTWConsolidation : MethodeExtractionStreamingCOFTW
	{
		/// <summary>
		/// Adds no behaviour; the separate type lets consolidation pick this method on its own.
		/// </summary>
		public MethodeExtractionStreamingCOFTWConsolidation(IExtractionIntegrationStreamingService service)
			: base(service)
		{ }

		/// <summary>
		/// Extraction en streaming au format COFTW (consolidation).
		/// </summary>
		public override System.Func<ParametresExtractionStreamingCOFTW, RetourExtractionStreamingCOFTW> Methode => _service.ExtractionEchangePrestataireCOFTWConsolidation;
	}
}
