/*
 * Gives the update consultation its records: it reads them from ITransfPSService through a filter,
 * converts them to MiseAjourUI, loads an update's history on demand, and deletes a selection of
 * updates. Deletion goes through GestionTransfMaJ one record at a time, then reports the deleted
 * identifiers to the service in one call, split by whether history was present. All methods are
 * static and share no state. Errors from every step are merged into the returned result rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider
{
    public class MiseAJourUIDataProvider : BusinessDataProviderBase
    {
        private static BusinessDataProviderDescription<MiseAJourUIDataProvider> _descriptionDataProvider = new BusinessDataProviderDescription<MiseAJourUIDataProvider>(ObjectScope.Context);
        public static BusinessDataProviderDescription<MiseAJourUIDataProvider> Description
        {
            get
            {
                return _descriptionDataProvider;
            }
        }   

        #region Static Methods

        /// <summary>
        /// Obtiens une liste de mise a jour 
        /// </summary>
        /// <param name="filtre">les criteres de recherche</param>
        /// <returns>La liste des mise a jour trouvé </returns>
        public static BusinessResult<List<MiseAjourUI>> ObtenirListeMiseAJourUI(FiltreMiseAjour filtre)
        { 
            var result = new BusinessResult<List<MiseAjourUI>>();

            BusinessResult<List<MiseAJour>> listeMiseAJour = ObtenirListeMiseAJour(filtre);
            result.Merge(listeMiseAJour);
            // Conversion only runs when the service succeeded and returned a list; otherwise its
            // errors stay merged and the fallback below applies.
            if (listeMiseAJour.IsSuccess && listeMiseAJour.Value != null)
            {
                BusinessResult<List<MiseAjourUI>> listeMiseAJourUI = TransfPSUIRules.PompeListeMiseAJourVersMiseAJourUI(listeMiseAJour);
                result.Merge(listeMiseAJourUI);
                if (listeMiseAJourUI.IsSuccess && listeMiseAJourUI.Value != null)
                {
                    result.Value = new List<MiseAjourUI>(listeMiseAJourUI.Value.Count);

                    result.Value = listeMiseAJourUI.Value;
                }                
            }

            // Whatever failed, Value is never null on return: a failed read or conversion yields
            // an empty list alongside the merged errors.
            if (result.Value == null)
            {
                result.Value = new List<MiseAjourUI>();
            }

            return result;
        }

        /// <summary>
        /// Obtiens l'historique d'une mise a jour 
        /// </summary>
        /// <param name="miseAJour">la mise a jour dont on souhaite voir l'historique</param>
        /// <returns>La mise a jour des exécutions</returns>
        public static BusinessResult<MiseAjourUI> ObtenirHistoriqueMiseAJour(MiseAjourUI miseAJour)
        {
            // The returned Value is the same object that was passed in, so on success the caller's
            // MiseAjourUI gains the history as well. When the history already has elements, it is
            // kept and the service is not called, so the history is fetched once per object.
            var result = new BusinessResult<MiseAjourUI>();
            result.Value = miseAJour;
            if (!miseAJour.HistoriqueMiseAJour.HasElement())
            {
                BusinessResult<List<HistoMiseAJour>> listehistoriqueMiseAJour = ServiceProviderHelper<ITransfPSService>.Instance.ChargerListeHistoriqueMiseAJour(miseAJour.Id);
                result.Merge(listehistoriqueMiseAJour);
                if (listehistoriqueMiseAJour.IsSuccess && listehistoriqueMiseAJour.Value != null)
                {
                    result.Value.HistoriqueMiseAJour = listehistoriqueMiseAJour.Value;
                }
            }            

            return result;
        }

        /// <summary>
        /// Supprime la liste de mise ajour
        /// </summary>
        /// <param name="listeMiseAJour">liste mise à jour</param>
        /// <returns>result</returns>
        public static BusinessResult SupprimerListeMiseAJour(List<MiseAjourUI> listeMiseAJour)
        {
            //ici suppression physique 
            BusinessResult result = new BusinessResult();
          
            List<string> listeMAJSansLog = new List<string>();
            List<string> listeMAJAvecLog = new List<string>();

            // The manager lives for the whole loop and for the final service call, which runs
            // inside the using block before the manager is disposed.
            using (GestionTransfMaJ gestionnaire = new GestionTransfMaJ())
            {
                BusinessResult suppressionMAJ = new BusinessResult();

                foreach (var miseAJour in listeMiseAJour)
                {
                    // Each update is deleted on its own. A failure merges its errors and the loop
                    // goes on, so a list of three with one failure still deletes the other two and
                    // returns an unsuccessful result.
                    suppressionMAJ = gestionnaire.SupprimerPhysiquementMiseAJour(miseAJour.MiseaJour);
                    result.Merge(suppressionMAJ);
                    if (suppressionMAJ.IsSuccess)
                    {
                        miseAJour.MiseaJour.EtatMiseAJour = Enumerations.EtatMiseAJour.Supprimee;
                        // Only updates whose in-memory object already holds history, such as one
                        // loaded by ObtenirHistoriqueMiseAJour, go to the with-log list; the rest
                        // go to the without-log list.
                        if (miseAJour.HistoriqueMiseAJour.HasElement())
                        {
                            listeMAJAvecLog.Add(miseAJour.MiseaJour.IdMiseAJour);
                        }
                        else
                        {
                            listeMAJSansLog.Add(miseAJour.MiseaJour.IdMiseAJour);
                        }
                    }
                }
                // Called once with both lists, even when they are empty, so the service only
                // receives identifiers whose deletion succeeded.
                result.Merge(ServiceProviderHelper<ITransfPSService>.Instance.ModifierListeMiseAJourApresSuppression(listeMAJAvecLog, listeMAJSansLog));
            }
            return result;
        }

        /// <summary>
        /// Obtiens la liste des mise a jours 
        /// </summary>
        /// <param name="filtre">le critère de recherche</param>
        /// <returns>la liste mise a jour trouvé</returns>
        private static BusinessResult<List<MiseAJour>> ObtenirListeMiseAJour(FiltreMiseAjour filtre)
        {
            return ServiceProviderHelper<ITransfPSService>.Instance.ChargerListeMiseAJourParFiltre(filtre);
        }


        #endregion 

    }
}
