/*
 * Drives the client side of a COFTW-format extraction from the database to a file. The
 * constructors fix the Extraction mode, and ObtenirExecutable creates the COFTW extraction sheet
 * that runs it. After execution, the entry service increments the transfer number kept for the
 * exchange definition, the result is notified, and then the base post-execution step runs.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Executable;
using Lanlavik.Notify;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Pilote du client d'extraction qui extrait dans un fichier le résultat d'une requête SQL sur la base
	/// pour restituer les écritures de compta générale.
	/// Format : COFTW
	/// </summary>
	public class EnvoiClientPiloteFormatCOFTWEchangePrest : PiloteExtractionIntegrationClientBase<ContexteSQLVersFichierFormatCOFTWEchangePrest, FournisseurSupportSQLDonneesEchangePrest,
		FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest, NotificationEchangesPrest>
	{
		public EnvoiClientPiloteFormatCOFTWEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte)
			: this(contexte, null)
		{ }

		public EnvoiClientPiloteFormatCOFTWEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable)
			: base(ModeExtractionIntegration.Extraction, contexte, notifiable)
		{ }

		/// <summary>
		/// Only this overload hands the processing identifier to the base.
		/// </summary>
		public EnvoiClientPiloteFormatCOFTWEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement)
			: base(ModeExtractionIntegration.Extraction, contexte, notifiable, identifiantTraitement)
		{ }

		public override IExecutable ObtenirExecutable()
		{
			// The notifiable goes to the sheet only when one is set; otherwise the overload
			// without it is used.
			if (Notifiable != null)
			{
				return new FeuillePiloteExtractionClientFormatCOFTW(Contexte, IdentifiantTraitement, Notifiable);
			}

			return new FeuillePiloteExtractionClientFormatCOFTW(Contexte, IdentifiantTraitement);
		}

		/// <summary>
		/// Incrémentation du numéro de transfert
		/// </summary>
		protected override void ApresExecutionDerivee()
		{
			IEcritureService s = ServiceProviderHelper<IEcritureService>.Instance;
			// The returned business result is forwarded without being inspected, so its errors
			// reach the notifiable but do not stop the step.
			var r = s.IncrementerNumeroTransfert(Contexte.Definition);

			if (Notifiable != null)
			{
				Notifiable.OnNext(new NotificationEchangesPrest { BusinessResult = r });
			}

			// The base post-execution step runs only after the increment and its notification.
			base.ApresExecutionDerivee();
		}
	}
}
