/*
 * Offers the same preference-chosen loan categories as CategoriePreferenceLookupModule, but as
 * non-nullable values, by reading Value from each shared entry.
 */
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class EnumCategorieFiltreLookupModule : EnumLookupModule<EnumCategorieFiltreLookupModule, EnumCategorieEmprunt, LookupParamsEmpty>
    {
        protected override IEnumerable<EnumCategorieEmprunt> LoadValues()
        {
            return CategoriePreferenceLookupModule.LoadValuesCommon().Select(c => c.Value);
        }
    }
}
