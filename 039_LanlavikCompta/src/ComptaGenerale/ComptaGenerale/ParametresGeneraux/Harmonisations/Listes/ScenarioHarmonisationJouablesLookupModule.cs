/*
 * Fills a lookup with harmonisation scenarios from the data provider's "Jouable" calls.
 * LoadEntities filters the list by the domain, dossier and perimeter ids read from Params.Entity,
 * then sorts it by Code. KeyToEntity resolves one selected key through the same provider. Both
 * methods pass the provider's result to CheckBusinessResult before reading Value.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes
{
    /// <summary>
    /// Lookup des harmonisations
    /// </summary>
    public class ScenarioHarmonisationJouablesLookupModule : ScenarioHarmonisationLookupModuleBase<ScenarioHarmonisationJouablesLookupModule>
    {
        /// <summary>
        /// Permet de construire la collection à afficher dans la lookup
        /// </summary>
        protected override IEnumerable<ScenarioHarmonisation> LoadEntities()
        {
            // This empty result is overwritten by the provider's return on the next line.
            BusinessResult<List<ScenarioHarmonisation>> result = new BusinessResult<List<ScenarioHarmonisation>>();
            result = InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerListeScenarioHarmonisationJouable(this.Params.Entity.DomaineId, this.Params.Entity.DossierId, this.Params.Entity.PerimetreId);
            // Runs on the result before Value is read below.
            CheckBusinessResult(result);

            // A null list is replaced by an empty one, so the lookup always receives a non-null
            // collection.
            if (result.Value == null)
            {
                result.Value = new List<ScenarioHarmonisation>();
            }

            // Ascending order by Code: codes "B2", "A1" come back as "A1", "B2"; an empty list
            // skips the sort.
            if (!result.Value.IsEmpty())
            {
                result.Value = result.Value.OrderBy(s => s.Code).ToList();
            }

            return result.Value;
        }

        /// <summary>
        /// Récupère l'entité à partir de sa clé
        /// </summary>
        /// <param name="key">Clé de l'entité</param>
        /// <returns>L'entité</returns>
        protected override ScenarioHarmonisation KeyToEntity(EntityKey key)
        {
            BusinessResult<ScenarioHarmonisation> result = new BusinessResult<ScenarioHarmonisation>();
            // Uses the "Jouable" variant, matching the list loaded above.
            result = InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerScenarioHarmonisationJouable(key);
            CheckBusinessResult(result);

            return result.Value;
        }
    }
}
