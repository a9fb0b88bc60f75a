using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// Lookup sur les activités, par code saisi librement.
    /// </summary>
    public class ActiviteLookupLibreModule : ActiviteLookupModuleBase<ActiviteLookupLibreModule, string>
    {
        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="key">La clé</param>
        /// <returns>l'entité</returns>
        protected override Activite KeyToEntity(string key)
        {
            // The typed code is never looked up: a new Activite is always built from it, so a code
            // that exists in the file still gives a fresh, unsaved entity.
            return InitialiserActivite(Params.Entity.DossierId, Params.Entity.ExerciceId, key);
        }

        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="entity">L'entité</param>
        /// <returns>la clé</returns>
        protected override String EntityToKey(Activite entity)
        {
            // A null entity or one without a code maps to an empty string, so a cleared selection
            // round-trips as "" rather than null.
            return entity == null || entity.CodeActivite == null ? String.Empty : CodeActiviteRules.AssemblerCodeActivite(entity.CodeActivite);
        }
    }
}
