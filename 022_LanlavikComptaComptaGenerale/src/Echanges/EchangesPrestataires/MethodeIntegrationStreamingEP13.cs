/*
 * Binds V13 streaming integration to IntegrationEchangePrestataireV13 on the streaming service.
 * The service is given to the base and also kept for Methode.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class MethodeIntegrationStreamingEP13 : MethodeIntegrationStreaming<ContexteFichierFormatV13VersSQLEchangePrest,
        FournisseurSupportFichierDonneesEchangePrest,
        FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatV13EchangePrest, ParametresIntegrationStreamingEP13, RetourIntegrationStreamingEP>
    {
        /// <summary>
        /// Private, so a subclass cannot reuse it the way the COFTW method's protected field
        /// allows.
        /// </summary>
        private readonly IExtractionIntegrationStreamingService _service;

        public MethodeIntegrationStreamingEP13(IExtractionIntegrationStreamingService service)
            : base(service)
        {
            // Methode reads this field, not the base's copy.
            _service = service;
        }

        /// <summary>
        /// Intégration en streaming au format V13.
        /// </summary>
        public override System.Func<ParametresIntegrationStreamingEP13, RetourIntegrationStreamingEP> Methode => _service.IntegrationEchangePrestataireV13;
    }
}
