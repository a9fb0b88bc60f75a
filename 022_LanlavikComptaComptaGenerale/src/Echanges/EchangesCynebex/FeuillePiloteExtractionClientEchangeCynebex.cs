using System;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
	/// <summary>
	/// Feuille de travail d'extraction Client Cynebex [Actions, fonctionalités] (fichier obtenu à partir de la base)
	/// </summary>
	public class FeuillePiloteExtractionClientEchangeCynebex : FeuillePiloteExtractionIntegrationClientFichierBase<ContexteSQLVersFichierEchangeCynebex, FournisseurSupportSQLDonneesEchangeCynebex,
		FournisseurSupportFichierDonneesEchangeCynebex, DefinitionEchangeCynebex, NotificationEchangesPrest>
	{
		/// <summary>
		/// Extraction sheet for the Cynebex exchange; the base takes the notifiable first and the
		/// context second.
		/// </summary>
		public FeuillePiloteExtractionClientEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, Guid identifiantTraitement)
			: this(contexte, identifiantTraitement, null)
		{ }

		/// <summary>
		/// Runs in Ecritures mode, the same mode as the pilot that creates it.
		/// </summary>
		public FeuillePiloteExtractionClientEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable)
			: base(notifiable, contexte, ModeExtractionIntegration.Extraction, identifiantTraitement)
		{ }

		protected override TypeModule TypeModule
		{
			get { return TypeModule.EchangesCynebex; }
		}

		/// <summary>
		/// Envoi par le service des échanges Cynebex.
		/// </summary>
		protected override Func<ContexteSQLVersFichierEchangeCynebex, Guid, object> ObtenirMethodeTraitement()
		{
			return Lanlavik.ServiceModel.ServiceProviderHelper<IEchangeCynebexService>.Instance.EnvoiEchangeCynebex;
		}
	}
}
