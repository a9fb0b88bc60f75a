/*
 * Extraction sheet for the V13-format service-provider exchange. It supplies the base
 * file-extraction sheet with three things: the module the run is filed under, a streaming
 * extraction method bound to the streaming service, and the non-streaming send operation of the
 * exchange service. The constructors pass the context first and the notifiable second, and always
 * give the base a final true.
 */
using System;

using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.ServiceModel;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class FeuillePiloteExtractionClientFormatV13 : FeuilleExtractionFichier<ContexteSQLVersFichierFormatV13EchangePrest, FournisseurSupportSQLDonneesEchangePrest,
        FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatV13EchangePrest, NotificationEchangesPrest, ParametreRetourEchangePrest, MethodeExtractionStreamingEP13, ParametresExtractionStreamingEP13, RetourExtractionStreamingEP>
    {
        /// <summary>
        /// Chains with a null notifiable.
        /// </summary>
        public FeuillePiloteExtractionClientFormatV13(ContexteSQLVersFichierFormatV13EchangePrest contexte, Guid identifiantTraitement)
            : this(contexte, identifiantTraitement, null)
        { }
        /// <summary>
        /// Argument order differs from the Cynebex sheets, whose base takes the notifiable before
        /// the context.
        /// </summary>
        public FeuillePiloteExtractionClientFormatV13(ContexteSQLVersFichierFormatV13EchangePrest contexte, Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable)
            : base(contexte, notifiable, identifiantTraitement, true)
        { }


        /// <summary>
        /// Same module as the V13 integration sheet, so both directions are filed together.
        /// </summary>
        protected override TypeModule TypeModule
        {
            get { return TypeModule.EchangesPrestataires; }
        }

        /// <summary>
        /// A new method object is built on every read, wrapping the instance that
        /// ServiceProviderHelper returns at that moment.
        /// </summary>
        protected override MethodeExtractionStreamingEP13 MethodeStreaming
        {
            get { return new MethodeExtractionStreamingEP13(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance); }
        }

        /// <summary>
        /// Envoi par le service des échanges prestataires (format V13), sans streaming.
        /// </summary>
        protected override Func<ContexteSQLVersFichierFormatV13EchangePrest, Guid, Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>> Methode => ServiceProviderHelper<IEchangePrestService>.Instance.EnvoyerEchangePrestataireFormatV13;
    }
}
