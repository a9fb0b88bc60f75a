using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Module de la consultation de la liste des compte
    /// </summary>
    public class CompteIntervalleLookupModule : CompteLookupModuleBase<CompteIntervalleLookupModule, string>
    {
        /// <summary>
        /// Cherche l'entité.
        /// </summary>
        /// <param name="key">La clé de recherche.</param>
        protected override Compte KeyToEntity(string key)
        {
            // The parameters are built on demand because the file and fiscal-year filters are read
            // from them on the next line.
            if (Params == null)
                CreateParams();

            // Nothing is loaded here: an account is initialised from the typed number, so any
            // number within the current file and year gives an entity, such as a bound of a range.
            return CompteRules.InitialiserCompte(this.Params.Entity.Filtres.FiltreCompte.DossierId, this.Params.Entity.Filtres.FiltreCompte.ExerciceId, key);
        }

        /// <summary>
        /// Permet d'obtenir la clé primaire de l'entité passée en paramètre.
        /// </summary>
        /// <param name="entity">L'entité dont on veut connaître la clé primaire.</param>
        /// <returns>La clé primaire de l'entité passée en paramètre.</returns>
        protected override string EntityToKey(Compte entity)
        {
            // A null entity or one without base information has no number, and null is returned
            // instead of an exception.
            if (entity != null && entity.CompteInfosBase != null)
            {
                return entity.CompteInfosBase.Compte;
            }

            return null;
        }
    }
}
