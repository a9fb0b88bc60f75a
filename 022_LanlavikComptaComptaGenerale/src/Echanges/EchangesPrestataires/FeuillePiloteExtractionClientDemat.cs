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
    /// <summary>
    /// This sheet changes both the streaming method and the module type.
    /// </summary>
    public class FeuillePiloteExtractionClientDemat : FeuillePiloteExtractionClientFormatCOFTW
    {
        public FeuillePiloteExtractionClientDemat(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable) : base(contexte, identifiantTraitement, notifiable)
        {
        }

        /// <summary>
        /// This constructor chains with a null notifiable.
        /// </summary>
        public FeuillePiloteExtractionClientDemat(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) : this(contexte, identifiantTraitement, null)
        {
        }

        /// <summary>
        /// A new streaming method is created on each access, using the shared streaming service
        /// instance.
        /// </summary>
        protected override MethodeExtractionStreamingCOFTW MethodeStreaming => new MethodeExtractionStreamingCOFTWDemat(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance);

        /// <summary>
        /// This overrides EchangesPrest, so the processing is identified as a Demat module rather
        /// than an EchangesPrest one.
        /// </summary>
        protected override TypeModule TypeModule => TypeModule.EchangesDemat;
    }
}
