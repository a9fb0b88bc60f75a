/*
 * Builds the list of loan categories offered by a lookup from the categories chosen in the loan
 * preferences. It shares that list with the filter lookup, which unwraps the nullable values.
 */
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class CategoriePreferenceLookupModule : EnumLookupModule<CategoriePreferenceLookupModule, EnumCategorieEmprunt?, LookupParamsEmpty>
    {
        protected override IEnumerable<EnumCategorieEmprunt?> LoadValues()
        {
            return LoadValuesCommon();
        }

        public static IEnumerable<EnumCategorieEmprunt?> LoadValuesCommon()
        {
            var lstCategorie = new List<EnumCategorieEmprunt?>();

            // With no preference list the lookup is empty rather than failing; otherwise the
            // foreach casts each stored item to EnumCategorieEmprunt, so every entry added is
            // non-null.
            if (ManagerPreferenceEmprunt.Instance.EntitePreference.ChoixListeGere != null)
            {
                foreach (EnumCategorieEmprunt valeur in ManagerPreferenceEmprunt.Instance.EntitePreference.ChoixListeGere)
                {
                    lstCategorie.Add(valeur);
                }
            }

            return lstCategorie;
        }
    }
}
