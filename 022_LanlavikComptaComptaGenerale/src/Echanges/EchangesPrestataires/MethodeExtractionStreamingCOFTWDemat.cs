using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Méthode pour extraire toutes les lignes du SQL dans un fichier (Dématérialisation),
	/// en mode streaming [format COFTW]
	/// </summary>
	public class MethodeExtractionStreamingCOFTWDemat : MethodeExtractionStreamingCOFTW
	{
		/// <summary>
		/// Adds no behaviour; the separate type lets dematerialisation pick this method on its own.
		/// </summary>
		public MethodeExtractionStreamingCOFTWDemat(IExtractionIntegrationStreamingService service)
			: base(service)
		{ }

		/// <summary>
		/// Extraction en streaming au format COFTW (dématérialisation).
		/// </summary>
		public override System.Func<ParametresExtractionStreamingCOFTW, RetourExtractionStreamingCOFTW> Methode => _service.ExtractionEchangePrestataireCOFTWDemat;
	}
}
