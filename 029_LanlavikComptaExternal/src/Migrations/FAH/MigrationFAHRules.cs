using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.External.Migrations.FAH
{
	/// <summary>
	/// Règles de compatibilité d'une installation avec le mode FAH.
	/// </summary>
	public static class MigrationFAHRules
	{
		/// <summary>
		/// Modules de licence que le mode FAH individuel désactive (immobilisations, stocks, emprunts, contrats).
		/// </summary>
		private static readonly string[] ModulesIncompatiblesFAH =
		{
			IdentifiantsModuleLicence.Immobilisations,
			IdentifiantsModuleLicence.Stocks,
			IdentifiantsModuleLicence.Emprunts,
			IdentifiantsModuleLicence.Contrats
		};

		/// <summary>
		/// Indique si les modules de licence donnés sont tous disponibles en mode FAH.
		/// </summary>
		/// <param name="codesModules">Codes des modules de la licence installée.</param>
		/// <returns>Vrai si aucun module n'est l'un de ceux que le mode FAH désactive.</returns>
		public static bool SontModulesCompatiblesFAH(IEnumerable<string> codesModules)
		{
			// Les codes se comparent comme DroitsRules.EstModuleLicenceActif : culture courante, sans tenir compte de la casse.
			return !codesModules.Any(code => ModulesIncompatiblesFAH.Any(module => string.Compare(code, module, StringComparison.CurrentCultureIgnoreCase) == 0));
		}
	}
}
