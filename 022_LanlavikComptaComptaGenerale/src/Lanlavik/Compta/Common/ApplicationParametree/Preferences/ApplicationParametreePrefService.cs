using System;
using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Service des préférences de l'application paramétrée instancié par les services externes : chaque opération
    /// est passée au service <see cref="IApplicationParametreePrefService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ApplicationParametreePrefService
    {
        /// <summary>
        /// Service des préférences de l'application paramétrée du contexte courant.
        /// </summary>
        private static IApplicationParametreePrefService Service
        {
            get { return ServiceProviderHelper<IApplicationParametreePrefService>.Instance; }
        }

        /// <summary>
        /// Charger la synthèse des préférences valeur d'un concept.
        /// </summary>
        public BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            return Service.ChargerSynthesePreferenceValeur(idConcept);
        }
    }
}
