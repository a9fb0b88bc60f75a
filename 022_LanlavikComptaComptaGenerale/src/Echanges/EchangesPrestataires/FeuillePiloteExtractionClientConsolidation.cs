/*
 * Specialises the COFTW extraction sheet for consolidation by replacing two hooks: the streaming
 * method object and the non-streaming send delegate, both resolved through ServiceProviderHelper.
 * It does not override TypeModule, so it keeps EchangesPrestataires from
 * FeuillePiloteExtractionClientFormatCOFTW, whereas the demat sheet reports EchangesDemat.
 */
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Executable.Enumeration;
using Lanlavik.ServiceModel;
using Lanlavik.Notify;
using System;



namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class FeuillePiloteExtractionClientConsolidation : FeuillePiloteExtractionClientFormatCOFTW
    {
        public FeuillePiloteExtractionClientConsolidation(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable) : base(contexte, identifiantTraitement, notifiable)
        {
        }

        /// <summary>
        /// Passing null reaches the base constructor by the same route as the three-argument form,
        /// so only the notification target differs.
        /// </summary>
        public FeuillePiloteExtractionClientConsolidation(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) : this(contexte, identifiantTraitement, null)
        {
        }

        /// <summary>
        /// Each read creates a new consolidation streaming method around the streaming service
        /// instance that is current at that moment.
        /// </summary>
        protected override MethodeExtractionStreamingCOFTW MethodeStreaming => new MethodeExtractionStreamingCOFTWConsolidation(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance);


        /// <summary>
        /// Envoi par le service des échanges prestataires (consolidation), sans streaming.
        /// </summary>
        protected override Func<ContexteSQLVersFichierFormatCOFTWEchangePrest, Guid, Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>> Methode => ServiceProviderHelper<IEchangePrestService>.Instance.EnvoyerEchangePrestataireConsolidation;
    }
}
