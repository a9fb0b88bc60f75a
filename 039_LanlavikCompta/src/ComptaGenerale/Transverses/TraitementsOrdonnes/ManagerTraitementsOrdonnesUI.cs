/*
 * Runs the general-accounting ordered treatments from the UI in two phases, before and after a
 * dossier is chosen. Each phase builds its own UI factory and passes it, with the definition and
 * wait service, to a PiloteTraitementsOrdonnes. It then executes the pilot and merges the pilot's
 * notifiable BusinessResult into a new result that it returns.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes
{
	/// <summary>
	/// Manager dans le contexte de l'UI pour l'exécution des traitements ordonnés des modules de type ComptaGénérale
	/// </summary>
	public class ManagerTraitementsOrdonnesUI : IManagerTraitementsOrdonnes
	{
		/// <inheritdoc cref="IManagerTraitementsOrdonnes.ExecuterTraitementsAvantChoixDossier(DefinitionTraitementOrdonneBase, IWaitService)"/>
		public BusinessResult ExecuterTraitementsAvantChoixDossier(DefinitionTraitementOrdonneBase definition, IWaitService specifiqueWaitService)
		{
			var result = new BusinessResult();
			// The using block ends only after the pilot has run and its result has been merged, so
			// the factory stays available for the whole execution.
			using (var fabriqueAvantChoix = new FabriqueTraitementsOrdonnesAvantChoixDossierUI())
			{
				var pilote = new PiloteTraitementsOrdonnes<DefinitionTraitementOrdonneBase>(fabriqueAvantChoix, definition, specifiqueWaitService);
				pilote.Execute();
				// The pilot's outcome is read only after Execute returns.
				result.Merge(pilote.Notifiable.BusinessResult);
			}
			return result;
		}
		/// <inheritdoc cref="IManagerTraitementsOrdonnes.ExecuterTraitementsApresChoixDossier(DefinitionTraitementOrdonneApresChoixDossier, IWaitService)"/>
		public BusinessResult ExecuterTraitementsApresChoixDossier(DefinitionTraitementOrdonneApresChoixDossier definition, IWaitService specifiqueWaitService)
		{
			var result = new BusinessResult();
			// This repeats the before-choice steps, but the factory is created inline without a
			// using block.
			var pilote = new PiloteTraitementsOrdonnes<DefinitionTraitementOrdonneApresChoixDossier>(new FabriqueTraitementsOrdonnesApresChoixDossierUI(), definition, specifiqueWaitService);
			pilote.Execute();
			result.Merge(pilote.Notifiable.BusinessResult);
			return result;
		}
	}
}
