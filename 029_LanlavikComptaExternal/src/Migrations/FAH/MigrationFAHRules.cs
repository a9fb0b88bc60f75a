using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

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

		/// <summary>
		/// Indique si un dossier peut être migré en mode FAH.
		/// </summary>
		/// <param name="dossier">Le dossier.</param>
		/// <param name="codesModules">Codes des modules de la licence installée.</param>
		/// <returns>Vrai pour un dossier d'entreprise, non étalon, dont la licence n'a aucun module que le mode FAH désactive.</returns>
		public static bool EstDossierMigrable(Dossier dossier, IEnumerable<string> codesModules)
		{
			// Le mode FAH ne gère que des dossiers d'entreprise : les dossiers étalons restent hors migration.
			return dossier.EstEntreprise && !dossier.EstEtalon && SontModulesCompatiblesFAH(codesModules);
		}
	}
}
