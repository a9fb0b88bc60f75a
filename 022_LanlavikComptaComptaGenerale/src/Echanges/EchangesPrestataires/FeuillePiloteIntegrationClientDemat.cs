using System;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Integration sheet for dematerialisation files; it reuses the COFTW integration and changes
    /// only the streaming method and the module type.
    /// </summary>
    public class FeuillePiloteIntegrationClientDemat : FeuillePiloteIntegrationClientFormatCOFTW
    {
        public FeuillePiloteIntegrationClientDemat(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable)
            : base(contexte, identifiantTraitement, notifiable)
        { }

		/// <summary>
		/// The Demat method is returned through the COFTW method type, so the base sheet uses it
		/// without knowing the subclass.
		/// </summary>
		protected override MethodeIntegrationStreamingCOFTW MethodeStreaming
		{
			get { return new MethodeIntegrationStreamingCOFTWDemat(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance); }
		}

		/// <summary>
		/// Reports the Demat module instead of EditionCOFTW, so results are filed under that
		/// module.
		/// </summary>
		protected override TypeModule TypeModule
		{
			get { return TypeModule.EchangesDemat; }
		}
	}
}
