using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup module pour le type enum MasqueSaisieEcriture
    /// </summary>
    public class MasqueEcriModeleLookupModule : Lanlavik.Windows.Lookups.EnumLookupModule<MasqueEcriModeleLookupModule, MasqueSaisieEcriture, Lanlavik.Windows.Lookups.LookupParamsEmpty>
    {
        /// <summary>
        /// Méthode permettant de charger les éléments de la collection à l'aide de la méthode ChargerListeMasquesAccessibles.
        /// </summary>
        /// <returns>La liste des éléments de la collection.</returns>
        protected override System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture> LoadValues()
        {
            // The offered screens depend on both the current folder and the current user from the
            // default context, so they can differ per user.
            var result = InstanceFor<SaisieEcrituresPrefUtilisateurDataProvider>(SaisieEcrituresPrefUtilisateurDataProvider.Description).ChargerListeMasquesAccessibles( UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId );
            CheckBusinessResult(result);
            // result.Value is returned even when the call failed; CheckBusinessResult is the only
            // failure handling here.
            return result.Value;
        }

    }
}
