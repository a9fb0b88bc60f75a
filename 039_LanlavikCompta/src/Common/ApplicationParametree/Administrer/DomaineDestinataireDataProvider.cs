/*
 * Keeps one shared, lazily created instance that caches the recipient domain ids fetched from the
 * version-parametrage service for the active perimeter. ObtenirListeDestinaitre calls the service
 * only while the cache is empty, and Clear empties it so the next call fetches again.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Job consistant à interroger le serveur afin de récupérer les domaines destinataires
    /// </summary>
    public class DomaineDestinataireDataProvider
    {

        #region Attributs

        /// <summary>
        /// Null means not loaded yet or cleared; only a successful service call fills it.
        /// </summary>
        private List<Int32> _listeDomaineId;
        static DomaineDestinataireDataProvider _instance;

        #endregion

        #region Proprietes

        /// <summary>
        /// Propriété static permettant de récupérer l'instance courante du "job"
        /// </summary>
        public static DomaineDestinataireDataProvider Instance
        {
            get
            {
                // Created on first access; later accesses return the same object.
                return _instance ?? (_instance = new DomaineDestinataireDataProvider());
            }
        }

        #endregion

        #region Constructeur




        static public void Clear()
        {
            // Going through Instance means calling Clear before any other use creates the
            // instance.
            if (Instance._listeDomaineId != null)
            {
                Instance._listeDomaineId = null;
            }
        }

        #endregion


        #region les méthodes publiques

        /// <summary>
        /// Retourne la liste des domaines destinataires pour le périmetre
        /// </summary>
        public List<Int32> ObtenirListeDestinaitre(out BusinessResult br)
        {
            br = new BusinessResult();
            // The perimeter is read only when fetching, so after the active perimeter changes,
            // Clear must run first or the old list is returned.
            if (_listeDomaineId == null)
            {
                var brObtenir = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeDomaineDestinatairePourPerimetre(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                br.Merge(brObtenir);
                // On failure the cache stays null, so null is returned with the errors in br and
                // the next call retries.
                if (br.IsSuccess)
                {
                    _listeDomaineId = brObtenir.Value;
                }
            }

            return _listeDomaineId;
        }

        #endregion

    }
}
