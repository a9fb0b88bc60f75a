using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    /// <summary>
    /// Service des préférences générales instancié par les services externes : chaque opération est passée au service
    /// <see cref="IPrefGeneraleService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class PrefGeneraleService
    {
        /// <summary>
        /// Service des préférences générales du contexte courant.
        /// </summary>
        private static IPrefGeneraleService Service
        {
            get { return ServiceProviderHelper<IPrefGeneraleService>.Instance; }
        }

        /// <summary>
        /// Charger la synthèse des préférences générales d'un dossier.
        /// </summary>
        public BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            return Service.ChargerSynthesePreferenceValeur(idConcept);
        }
    }
}
