using System;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Service des préférences de la comptabilité collaborative instancié par les services externes : chaque opération
    /// est passée au service <see cref="IPrefComptaCollaboratifService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class PrefComptaCollaboratifService
    {
        /// <summary>
        /// Service des préférences de la comptabilité collaborative du contexte courant.
        /// </summary>
        private static IPrefComptaCollaboratifService Service
        {
            get { return ServiceProviderHelper<IPrefComptaCollaboratifService>.Instance; }
        }

        /// <summary>
        /// Charger l'agrégat des préférences valeur d'un concept dans un contexte.
        /// </summary>
        public BusinessResult<AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            return Service.ChargerAggregatPreferenceValeur(contexte, idConcept);
        }

        /// <summary>
        /// Charger la synthèse des préférences valeur d'un concept.
        /// </summary>
        public BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            return Service.ChargerSynthesePreferenceValeur(idConcept);
        }

        /// <summary>
        /// Enregistrer les préférences valeur d'un concept dans un contexte.
        /// </summary>
        public BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefComptaCollaboratif entite)
        {
            return Service.EnregistrerPreferenceValeur(contexte, idConcept, entite);
        }
    }
}
