using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Service des préférences des transferts web instancié par les services externes : chaque opération
    /// est passée au service <see cref="IWebTransfertPrefService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class WebTransfertPrefService
    {
        /// <summary>
        /// Service des préférences des transferts web du contexte courant.
        /// </summary>
        private static IWebTransfertPrefService Service
        {
            get { return ServiceProviderHelper<IWebTransfertPrefService>.Instance; }
        }

        /// <summary>
        /// Charger la synthèse des préférences valeur d'un concept (le nom du poste).
        /// </summary>
        public BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(string idConcept)
        {
            return Service.ChargerSynthesePreferenceValeur(idConcept);
        }
    }
}
