/*
 * Drives one parameter integration. It asks the factory for the list of steps, runs them in list
 * order, and merges every result into a single result that is traced on exit.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages {

	public class PiloteIntegrationParametrages {
		private readonly IFabriqueIntegrateursParametrages _fabrique;

		/// <summary>
		/// Every step runs even after an earlier one fails, so errors from all steps accumulate.
		/// </summary>
		private static BusinessResult Integrer(List<IIntegrateurParametrage> integrateurs) {
			var globalResult = new BusinessResult();
			foreach (var integrateur in integrateurs) {
				globalResult.Merge(integrateur.IntegrerParametrage());
			}
			return globalResult;
		}

		public BusinessResult Integrer() {
			var globalResult = new BusinessResult();
			try {
				var integrateursResult = _fabrique.FabriquerIntegrateurs();
				globalResult.Merge(integrateursResult);
				// Steps run only when the factory succeeded and returned a list; factory errors
				// are still kept in the global result.
				if (integrateursResult.IsSuccessAndNotNull) {
					globalResult.Merge(Integrer(integrateursResult.Value));
				}
				return globalResult;
			} finally {
				Diagnostics.Trace.WriteLine(string.Format("[INTEGRATION PARAMETRAGE] Succes global : {0} | {1}", globalResult.IsSuccess, globalResult.GetAllViolationMessages()));
			}
		}
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="PiloteIntegrationParametrages"/>.
		/// </summary>
		public PiloteIntegrationParametrages(IFabriqueIntegrateursParametrages fabrique) {
			Requires.NotNull(fabrique, "fabrique");
			_fabrique = fabrique;
		}
	}
}
