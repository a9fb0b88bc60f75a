/*
 * Loads the selectable bug-number strings through GENoBugDataProvider for a lookup, and uses each
 * string as its own key.
 */
using System.Collections.Generic;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    /// <summary>
    /// Module de recherche des Numeros de bugs
    /// </summary>
    public class GENoBugLookupModule : UIValueLookupModule<GENoBugLookupModule, string, LookupParamsEmpty>
    {
        /// <summary>
        /// Charge toutes les valeurs possibles.
        /// </summary>
        protected override IEnumerable<string> LoadValues()
        {
            BusinessResult<IEnumerable<string>> result = InstanceFor<GENoBugDataProvider>(GENoBugDataProvider.Description).
                                                                ObtenirListeNoBug();
            // When the business result fails, or succeeds with a null value, execution falls
            // through to the empty list, so this method never returns null.
            if (CheckBusinessResult(result))
            {
                if (result.Value != null)
                    return result.Value;
            }
            return new List<string>();
        }

        /// <summary>
        ///     Convertit une valeur en clé.
        /// </summary>
        protected override string EntityToKey(ValueEntity<string> entity)
        {
            // The key is the string value itself, so two identical bug numbers produce the same
            // key.
            return entity.Value;
        }
    }
}
