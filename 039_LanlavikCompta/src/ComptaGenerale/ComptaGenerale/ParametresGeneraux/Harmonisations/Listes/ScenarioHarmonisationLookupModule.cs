/*
 * Same lookup flow as the "Jouable" variant, but calls ChargerListeScenarioHarmonisation and
 * ChargerScenarioHarmonisation instead. The list is filtered by the domain, dossier and perimeter
 * ids from Params.Entity, checked, defaulted to empty when null, and sorted by Code. A selected
 * key is turned back into its scenario through the same data provider.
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
    public class ScenarioHarmonisationLookupModule : ScenarioHarmonisationLookupModuleBase<ScenarioHarmonisationLookupModule>
    {
        /// <summary>
        /// Permet de construire la collection à afficher dans la lookup
        /// </summary>
        protected override IEnumerable<ScenarioHarmonisation> LoadEntities()
        {
            BusinessResult<List<ScenarioHarmonisation>> result = new BusinessResult<List<ScenarioHarmonisation>>();
            result = InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerListeScenarioHarmonisation(this.Params.Entity.DomaineId, this.Params.Entity.DossierId, this.Params.Entity.PerimetreId);
            // The result is checked before Value is used.
            CheckBusinessResult(result);

            // Null from the provider becomes an empty list rather than being passed on.
            if (result.Value == null)
            {
                result.Value = new List<ScenarioHarmonisation>();
            }

            if (!result.Value.IsEmpty())
            {
                // OrderBy keeps the provider's order among equal codes, so two scenarios sharing a
                // Code stay in the order they were loaded.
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
            result = InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerScenarioHarmonisation(key);
            CheckBusinessResult(result);

            return result.Value;
        }
    }
}
