/*
 * Integration sheet that loads V13-format files into the database. It pairs a streaming
 * integration method on the streaming service with the non-streaming receive operation of the
 * exchange service. Both use ParametreRetourEchangePrest as their return parameter, as the V13
 * extraction sheet does.
 */
using System;

using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class FeuillePiloteIntegrationClientFormatV13 : FeuilleIntegrationFichier<ContexteFichierFormatV13VersSQLEchangePrest, FournisseurSupportFichierDonneesEchangePrest,
        FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatV13EchangePrest, NotificationEchangesPrest, ParametreRetourEchangePrest, MethodeIntegrationStreamingEP13, ParametresIntegrationStreamingEP13, RetourIntegrationStreamingEP>
    {
        /// <summary>
        /// Chains with a null notifiable.
        /// </summary>
        public FeuillePiloteIntegrationClientFormatV13(ContexteFichierFormatV13VersSQLEchangePrest contexte, Guid identifiantTraitement)
            : this(contexte, identifiantTraitement, null)
        { }
        /// <summary>
        /// Context first and notifiable second, with a final true passed through to the base.
        /// </summary>
        public FeuillePiloteIntegrationClientFormatV13(ContexteFichierFormatV13VersSQLEchangePrest contexte, Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable)
            : base(contexte, notifiable, identifiantTraitement, true)
        { }

        /// <summary>
        /// Shares EchangesPrestataires with the V13 extraction sheet.
        /// </summary>
        protected override TypeModule TypeModule
        {
            get { return TypeModule.EchangesPrestataires; }
        }

        /// <summary>
        /// A new method object per read, wrapping the current streaming service instance.
        /// </summary>
        protected override MethodeIntegrationStreamingEP13 MethodeStreaming
        {
            get { return new MethodeIntegrationStreamingEP13(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance); }
        }

        /// <summary>
        /// Réception par le service des échanges prestataires (format V13), sans streaming.
        /// </summary>
        protected override Func<ContexteFichierFormatV13VersSQLEchangePrest, Guid, Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>> Methode => ServiceProviderHelper<IEchangePrestService>.Instance.RecevoirEchangePrestataireFormatV13;
    }
}
