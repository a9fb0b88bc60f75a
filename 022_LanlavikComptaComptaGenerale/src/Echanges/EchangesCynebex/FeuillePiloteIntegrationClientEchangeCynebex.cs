using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Notify;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
	/// <summary>
	/// Pilote d'intégration Client Cynebex [Actions]
	/// </summary>
	public class FeuillePiloteIntegrationClientEchangeCynebex : FeuillePiloteExtractionIntegrationClientFichierBase<ContexteFichierVersSQLEchangeCynebex, FournisseurSupportFichierDonneesEchangeCynebex,
		FournisseurSupportSQLDonneesEchangeCynebex,DefinitionEchangeCynebex, NotificationEchangesPrest>
	{
		public FeuillePiloteIntegrationClientEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte, Guid identifiantTraitement)
			: this(contexte, identifiantTraitement, null)
		{ }

		/// <summary>
		/// Integration uses AjouterLigne mode, unlike the Ecritures mode used by the Cynebex
		/// extraction.
		/// </summary>
		public FeuillePiloteIntegrationClientEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte,Guid identifiantTraitement,INotifiable<NotificationEchangesPrest> notifiable)
			: base(notifiable,contexte, ModeExtractionIntegration.Integration,identifiantTraitement)
		{ }

		/// <summary>
		/// Shares the EchangesCynebex module with the extraction, so both directions are filed under
		/// the same module.
		/// </summary>
		protected override TypeModule TypeModule
		{
			get { return TypeModule.EchangesCynebex; }
		}

		/// <summary>
		/// Réception par le service des échanges Cynebex.
		/// </summary>
		protected override Func<ContexteFichierVersSQLEchangeCynebex, Guid, object> ObtenirMethodeTraitement()
		{
			return Lanlavik.ServiceModel.ServiceProviderHelper<IEchangeCynebexService>.Instance.RecevoirEchangeCynebex;
		}
	}
}
