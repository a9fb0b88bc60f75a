using System;

using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.ServiceModel;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Integration sheet for the COFTW format: reads a provider file and writes its lines into the
    /// database through the streaming service.
    /// </summary>
    public class FeuillePiloteIntegrationClientFormatCOFTW : FeuilleIntegrationFichier<ContexteFichierFormatCOFTWVersSQLEchangePrest, FournisseurSupportFichierDonneesEchangePrest,
        FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest, NotificationEchangesPrest, ParametreRetourEchangePrestCOFTW, MethodeIntegrationStreamingCOFTW, ParametresIntegrationStreamingCOFTW, RetourIntegrationStreamingCOFTW>
    {
        public FeuillePiloteIntegrationClientFormatCOFTW(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, Guid identifiantTraitement)
            : this(contexte, identifiantTraitement, null)
        { }
        /// <summary>
        /// Passing true to the base is shared by every file sheet here; the two-argument overload
        /// forwards a null notifiable.
        /// </summary>
        public FeuillePiloteIntegrationClientFormatCOFTW(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable)
            : base(contexte, notifiable, identifiantTraitement, true)
        { }

        protected override TypeModule TypeModule
        {
            get { return TypeModule.EchangesCOFTW; }
        }

        /// <summary>
        /// Subclasses override this to swap the streaming method while keeping the same context and
        /// definition types.
        /// </summary>
        protected override MethodeIntegrationStreamingCOFTW MethodeStreaming
        {
            get { return new MethodeIntegrationStreamingCOFTW(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance); }
        }
    }
}
