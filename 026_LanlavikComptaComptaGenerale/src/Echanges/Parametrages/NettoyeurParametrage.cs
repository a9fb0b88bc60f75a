/*
 * Cleanup step of a parameter integration that deletes the temporary working folder of the current
 * integration id. Any failure is reported as a business error instead of an exception.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages {
	public class NettoyeurParametrage : IIntegrateurParametrage {
		private readonly ContexteIntegrationParametrages _contexte;

		private BusinessResult SupprimerRepertoireTravail() {
			var result = new BusinessResult();
			var repertoireTravail = IntegrationParametrageRules.ObtenirRepertoireTravail(_contexte.IdIntegration);
			try {
				IntegrationParametrageRules.SupprimerRepertoire(repertoireTravail);
				Diagnostics.Trace.WriteLine(@"[INTEGRATION NETTOYAGE] Répertoire : " + repertoireTravail);
			} catch (Exception ex) {
				// Any exception becomes an IOFichierErreur error, with the folder path as the
				// message argument, and is traced in full.
				result.AddError(BusinessErrorKindsCompta.Common.IOFichierErreur, "ComptaGenerale.Echanges.Parametrages.Messages.ErreurSuppressionRepertoireTravail", repertoireTravail);
				Diagnostics.Trace.Write(ex);
			}
			return result;
		}

		/// <summary>
		/// The step's whole work is the folder removal, so its result is the step result.
		/// </summary>
		public BusinessResult IntegrerParametrage() {
			return SupprimerRepertoireTravail();
		}
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="NettoyeurParametrage"/>.
		/// </summary>
		public NettoyeurParametrage(ContexteIntegrationParametrages contexte) {
			Requires.NotNull(contexte, "contexte");
			_contexte = contexte;
		}
	}
}
