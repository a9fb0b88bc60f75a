using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// Lookup sur les activités, par identifiant.
    /// </summary>
    public class ActiviteLookupModule : ActiviteLookupModuleBase<ActiviteLookupModule, Guid>
    {
        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="key">La clé</param>
        /// <returns>l'entité</returns>
        protected override Activite KeyToEntity(Guid key)
        {
            // Params can still be null when a key is resolved before the lookup has set up its
            // parameters, so they are created here before the dossier and exercice are read.
            if (Params == null)
            {
                CreateParams();
            }
            BusinessResult<Activite> res = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description)
                .ChargerActiviteParId(Params.Entity.DossierId, Params.Entity.ExerciceId, key);
            // CheckBusinessResult reports any error, and a failed load gives null rather than a
            // partial entity.
            CheckBusinessResult(res);
            return res.IsSuccess ? res.Value : null;
        }

        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="entity">L'entité</param>
        /// <returns>la clé</returns>
        protected override Guid EntityToKey(Activite entity)
        {
            return entity.Id;
        }
    }
}
