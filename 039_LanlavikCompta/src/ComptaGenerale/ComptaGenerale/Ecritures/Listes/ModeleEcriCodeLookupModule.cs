/*
 * Lookup for a model entry keyed by its string Code. A key is resolved by asking
 * ModeleEcriDataProvider for the model with that code in the dossier given by the params filters.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// A glr lookup module for EcritureModeleDescriptionView
    public class ModeleEcriCodeLookupModule : ModeleEcriLookupModuleBase<ModeleEcriCodeLookupModule, string>
    {
        /// <inheritdoc />
        protected override EcritureModeleDescription KeyToEntity(string key)
        {
            // Params are created on demand because the dossier id is read from them.
            if (Params == null)
                CreateParams();
            var result = ModeleEcriDataProvider.DonneModeleEcriParCode(Params.Entity.Filtres.DossierId, key);
            CheckBusinessResult(result);
            // A failed call yields null once CheckBusinessResult has handled the result.
            return result.IsSuccess ? result.Value : null;
        }

        /// <inheritdoc />
        protected override string EntityToKey(EcritureModeleDescription entity)
        {
            return entity.Code;
        }
    }
}
