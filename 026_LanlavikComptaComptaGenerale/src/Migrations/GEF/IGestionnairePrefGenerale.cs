using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit l'accès aux préférences
    /// </summary>
    public interface IGestionnairePrefGenerale
    {
        /// <summary>
        /// Permet de charger une preference générale
        /// </summary>
        /// <param name="idDossier">Id du dossier</param>
        /// <param name="lienEtalonValideUniquement">Indique si seuls les liens étalon valides sont pris en compte</param>
        /// <returns>Status de la recuperation</returns>
        BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Guid idDossier, bool lienEtalonValideUniquement);

        /// <summary>
        /// Méthode permettant d'enregistrer les préférences sur le dossier CN et sur le Mono dossier.
        /// </summary>
        /// <param name="idDossier">Id du dossier à traiter.</param>
        /// <param name="pref">Preference à enregistrer</param>
        /// <returns>Le résultat de l'enregistrement des préférences.</returns>
        BusinessResult EnregistrerPreferenceValeur(Guid idDossier, CO_PrefGenerale pref);
    }
}
