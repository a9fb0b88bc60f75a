/*
 * After a Cynebex extraction run, unpacks the file set that the run left in the destination work
 * directory. Every constructor fixes the mode to Extraction. ObtenirExecutable builds the
 * extraction sheet that performs the run, handing it the shared context, the processing identifier
 * and the notifiable. ApresExecutionDerivee then works in that same directory.
 */
using System;
using System.IO;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Executable;
using Lanlavik.IO;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
	/// <summary>
	/// Pilote du client d'extraction qui extrait dans un fichier le résultat d'une requête SQL sur la base
	/// pour restituer les écritures de compta générale.
	/// </summary>
	public class EnvoiClientPiloteEchangeCynebex : PiloteExtractionIntegrationClientBase<ContexteSQLVersFichierEchangeCynebex, FournisseurSupportSQLDonneesEchangeCynebex,
		FournisseurSupportFichierDonneesEchangeCynebex, DefinitionEchangeCynebex, NotificationEchangesPrest>
	{
		/// <summary>
		/// Chains with a null notifiable, so an unpacking failure raises no notification.
		/// </summary>
		public EnvoiClientPiloteEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte)
			: this(contexte, null)
		{ }

		public EnvoiClientPiloteEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, INotifiable<NotificationEchangesPrest> notifiable)
			: base(ModeExtractionIntegration.Extraction, contexte, notifiable)
		{ }

		/// <summary>
		/// Only this overload gives the base a processing identifier.
		/// </summary>
		public EnvoiClientPiloteEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement)
			: base(ModeExtractionIntegration.Extraction, contexte, notifiable, identifiantTraitement)
		{ }

		/// <summary>
		/// Extraction des fichiers du zip Cynebex obtenu du client d'extraction
		/// </summary>
		protected override void ApresExecutionDerivee()
		{

			string FileNameCynebex = Path.Combine(Contexte.Destination.WorkDirectory.FullName, CstEchangeCynebex.FichierCynebex);
			// A missing or zero-length file skips unpacking silently, and no notification is
			// raised.
			if(File.Exists(FileNameCynebex) && new FileInfo(FileNameCynebex).Length > 0)
			{
				try
				{
					// Unpacks into the work directory itself, so the extracted files sit beside
					// the archive.
					FileSetHelper.ExtractFileSet(Path.Combine(Contexte.Destination.WorkDirectory.FullName, CstEchangeCynebex.FichierCynebex), Contexte.Destination.WorkDirectory.FullName);
				}
				catch (FileSetException)
				{
					// An unpacking failure becomes a business error carrying code 0 instead of
					// propagating; other exception types are not caught here.
					var n = new NotificationEchangesPrest();
					var r = new Lanlavik.Data.BusinessResult();
					r.AddError(0, "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Exception");
					n.BusinessResult = r;
					// With no notifiable the error is dropped and the method returns normally.
					if (Notifiable != null)
					{
						Notifiable.OnNext(n);
					}
				}
			}
		}


		public override IExecutable ObtenirExecutable()
		{
			// The notifiable is passed only when one is set; otherwise the sheet overload that
			// chains a null is used.
			if (Notifiable != null)
			{
				return new FeuillePiloteExtractionClientEchangeCynebex(Contexte, IdentifiantTraitement, Notifiable);
			}

			return new FeuillePiloteExtractionClientEchangeCynebex(Contexte, IdentifiantTraitement);
		}
	}
}
