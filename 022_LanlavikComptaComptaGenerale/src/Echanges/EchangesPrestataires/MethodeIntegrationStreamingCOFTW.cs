/*
 * Binds COFTW streaming integration to its operation on the streaming service. The service is
 * given to the base and also kept here, and Methode selects IntegrationEchangePrestataireCOFTW on
 * it.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class MethodeIntegrationStreamingCOFTW : MethodeIntegrationStreaming<ContexteFichierFormatCOFTWVersSQLEchangePrest,
        FournisseurSupportFichierDonneesEchangePrest,
        FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest, ParametresIntegrationStreamingCOFTW, RetourIntegrationStreamingCOFTW>
    {
        /// <summary>
        /// Protected, unlike the private field of the V13 method, because the Demat subclass reads
        /// it to bind its own operation.
        /// </summary>
        protected readonly IExtractionIntegrationStreamingService _service;

        public MethodeIntegrationStreamingCOFTW(IExtractionIntegrationStreamingService service)
            : base(service)
        {
            // Kept alongside the copy given to the base, since Methode reads this field.
            _service = service;
        }

        /// <summary>
        /// Intégration en streaming au format COFTW.
        /// </summary>
        public override System.Func<ParametresIntegrationStreamingCOFTW, RetourIntegrationStreamingCOFTW> Methode => _service.IntegrationEchangePrestataireCOFTW;
    }
}
