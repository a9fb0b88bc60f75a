/*
 * Dematerialisation variant of COFTW streaming integration. It keeps the same parameter and return
 * types, and Methode points at the Demat operation of the inherited service field.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	public class MethodeIntegrationStreamingCOFTWDemat : MethodeIntegrationStreamingCOFTW
	{
		/// <summary>
		/// Only forwards the service, because the parent constructor stores it in the protected
		/// field.
		/// </summary>
		public MethodeIntegrationStreamingCOFTWDemat(IExtractionIntegrationStreamingService service)
			: base(service)
		{ }

		/// <summary>
		/// Intégration en streaming au format COFTW (dématérialisation).
		/// </summary>
		public override System.Func<ParametresIntegrationStreamingCOFTW, RetourIntegrationStreamingCOFTW> Methode => _service.IntegrationEchangePrestataireCOFTWDemat;
	}
}
