/*
 * Returns true only when the NouveauxModules preference is set to true; a null preferences object
 * or a null value gives false.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class ModuleAccesImmobilisationsVersWebRules
    {
        public static bool EstActivable(CO_PrefGenerale preferencesGenerale)
        {
            return preferencesGenerale?.NouveauxModules != null && preferencesGenerale.NouveauxModules.Value;
        }
    }
}
