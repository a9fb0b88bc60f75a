using System;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Module de la consultation de la liste des compte
    /// </summary>
    public class CompteLookupModule : CompteLookupModuleBase<CompteLookupModule, Guid>
    {
        /// <summary>
        /// Cherche l'entité.
        /// </summary>
        /// <param name="key">La clé de recherche.</param>
        protected override Compte KeyToEntity(Guid key)
        {
            // Params may not exist yet when a key is resolved before the lookup has set up its
            // parameters, and the next line reads the file and fiscal-year filters from them.
            if (Params == null) 
                CreateParams();

            // The account is searched only within the file and fiscal year of the current filter,
            // so the same identifier yields nothing under another year.
            var result = this.CompteDataProvider.ChargerCompteParId(this.Params.Entity.Filtres.FiltreCompte.DossierId, this.Params.Entity.Filtres.FiltreCompte.ExerciceId, key);
            
            CheckBusinessResult(result);

            // A failed result or a missing account falls through to the empty-key case below.
            if (result.IsSuccess && result.Value != null)
            {
                return result.Value;
            }
            else if (!Params.Entity.EstCompteObligatoire && Params.Entity.CreerCompteAVideSiNulle && GuidHelper.IsEqual(key, System.Guid.Empty))
            {
                // An empty Guid becomes a blank account only when an account is optional and the
                // parameters ask for one, so "no account" can still be held as an entity.
                return new Compte { Id = key };

            }

            // Any other unknown key yields null, including a non-empty Guid that matches no
            // account.
            return null;
        }

        /// <summary>
        /// Permet d'obtenir la clé primaire de l'entité passée en paramètre.
        /// </summary>
        /// <param name="entity">L'entité dont on veut connaître la clé primaire.</param>
        /// <returns>La clé primaire de l'entité passée en paramètre.</returns>
        protected override Guid EntityToKey(Compte entity)
        {
            return entity.Id;
        }
    }
}
