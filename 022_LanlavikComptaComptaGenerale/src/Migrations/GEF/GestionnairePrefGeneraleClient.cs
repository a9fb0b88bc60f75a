/*
 * Loads and saves the CO_PrefGenerale preferences of one folder through IPrefGeneraleService. Both
 * methods build the same ContextePreference and return the service's BusinessResult unchanged. The
 * class keeps no state between calls.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public class GestionnairePrefGeneraleClient : Lanlavik.Compta.ComptaGenerale.Migrations.GEF.IGestionnairePrefGenerale
    {
        public BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(System.Guid idDossier, bool lienEtalonValideUniquement)
        {
            // The context treats the given id as the current folder, sets both Etalon flags to
            // false and uses Dossier mode, so only that folder's own values are addressed.
            var contextePreference = new ContextePreference
            {
                IdDossierCourant = idDossier,
                EstDossierCourantEtalon = false,
                EstDossierCourantEtalonStandard = false,
                ModeFonctionnement = ModeFonctionnementPreference.Dossier
            };

            return ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.IPrefGeneraleService>.Instance.ChargerAggregatPreferenceValeur(contextePreference, idDossier);
        }

        /// <summary>
        /// Uses the same context as ChargerAggregatPreferenceValeur, and idDossier is passed both
        /// inside the context and as its own argument.
        /// </summary>
        public BusinessResult EnregistrerPreferenceValeur(System.Guid idDossier, CO_PrefGenerale pref)
        {
            var contextePreference = new ContextePreference
            {
                IdDossierCourant = idDossier,
                EstDossierCourantEtalon = false,
                EstDossierCourantEtalonStandard = false,
                ModeFonctionnement = ModeFonctionnementPreference.Dossier
            };

            return ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.IPrefGeneraleService>.Instance.EnregistrerPreferenceValeur(contextePreference, idDossier, pref);
        }
    }
}
