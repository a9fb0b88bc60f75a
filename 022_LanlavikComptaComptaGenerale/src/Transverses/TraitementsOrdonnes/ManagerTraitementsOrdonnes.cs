using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes
{
	/// <summary>
	/// Manager des traitements ordonnés pour le lancement de CPTA.
	/// </summary>
	public class ManagerTraitementsOrdonnes : IManagerTraitementsOrdonnes
	{
		#region IManagerTraitementsOrdonnes Membres

		/// <summary>
		/// Exécution des traitements paramétrés avant le choix de dossier.
		/// </summary>
		/// <param name="definition">
		/// La définition des paramètres des traitements.
		/// </param>
		/// <param name="specifiqueWaitService">
		/// Doit contenir l'instance du service d'attente actif IWaitService.
		/// </param>
		/// <returns>Un object de type BusinessResult</returns>
		public BusinessResult ExecuterTraitementsAvantChoixDossier(DefinitionTraitementOrdonneBase definition, IWaitService specifiqueWaitService)
		{
			// The result is built fresh so the pilot's own result is only merged into it, never
			// handed out directly.
			var retour = new BusinessResult();

			var pilote = new PiloteTraitementsOrdonnes<DefinitionTraitementOrdonneBase>(new FabriqueTraitementsOrdonnesAvantChoixDossier(),
				definition, specifiqueWaitService);
			// Execute runs every job the factory yields, in its order; failures are gathered on
			// the pilot's notifiable rather than thrown here.
			pilote.Execute();

			// Merging after Execute carries back every message the jobs recorded, so callers see
			// one combined result.
			retour.Merge(pilote.Notifiable.BusinessResult);
			return retour;
		}

		/// <summary>
		/// Exécution des traitements paramétrés après le choix de dossier.
		/// </summary>
		/// <param name="definition">
		/// La définition des paramètres des traitements.
		/// </param>
		/// <param name="specifiqueWaitService">
		/// Doit contenir l'instance du service d'attente actif IWaitService.
		/// </param>
		/// <returns>Un object de type BusinessResult</returns>
		public BusinessResult ExecuterTraitementsApresChoixDossier(DefinitionTraitementOrdonneApresChoixDossier definition, IWaitService specifiqueWaitService)
		{
			var retour = new BusinessResult();

			// Same flow as before the company choice, but the factory and definition type differ,
			// so each phase runs its own job list.
			var pilote = new PiloteTraitementsOrdonnes<DefinitionTraitementOrdonneApresChoixDossier>(new FabriqueTraitementsOrdonnesApresChoixDossier(),
				definition, specifiqueWaitService);
			pilote.Execute();

			// Read only after Execute has returned, so the merged result reflects all jobs of this
			// phase.
			retour.Merge(pilote.Notifiable.BusinessResult);
			return retour;
		}

		#endregion
	}
}
