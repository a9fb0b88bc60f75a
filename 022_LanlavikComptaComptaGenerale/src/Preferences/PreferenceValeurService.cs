using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Accès des services externes aux préférences valeur : la synthèse d'une préférence est demandée au service
    /// <see cref="IPreferenceValeurService{TPreferenceValeur}"/> de son type, servi par le fournisseur de services du contexte courant.
    /// </summary>
    public static class PreferenceValeurService
    {
        /// <summary>
        /// Charger la synthèse d'une préférence valeur d'un concept dans un contexte.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Type de la préférence valeur</typeparam>
        /// <param name="contexte">Contexte des préférences à charger</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence</param>
        /// <param name="idMasque">Identifiant du masque</param>
        public static BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur<TPreferenceValeur>(ContextePreference contexte, Guid idConcept, int? idMasque = null)
            where TPreferenceValeur : class
        {
            return ServiceProviderHelper<IPreferenceValeurService<TPreferenceValeur>>.Instance.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
        }

        /// <summary>
        /// Contexte de préférence en mode dossier d'un dossier (dossier étalon compris).
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        public static ContextePreference ObtenirContexteDossier(Guid dossierId)
        {
            BusinessResult<Dossier> resultatDossier = new DossierService().ChargerDossierParId(dossierId, NiveauContenuDossier.LienEtalon);
            if (resultatDossier.IsSuccess && resultatDossier.Value != null)
            {
                return PreferenceRules.ObtenirContexte(resultatDossier.Value, ModeFonctionnementPreference.Dossier);
            }
            return new ContextePreference
            {
                IdDossierCourant = dossierId,
                ModeFonctionnement = ModeFonctionnementPreference.Dossier
            };
        }
    }
}
