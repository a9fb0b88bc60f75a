using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	public class MethodeIntegrationStreamingCOFTWDemat : MethodeIntegrationStreamingCOFTW
	{
		/// <summary>
		/// Same behaviour as the COFTW integration; only the type tells the cases apart.
		/// </summary>
		public MethodeIntegrationStreamingCOFTWDemat(IExtractionIntegrationStreamingService service)
			: base(service)
		{ }
	}
}
