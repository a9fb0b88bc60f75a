/*
 * Adds three read operations to the exchange data provider: a configuration value looked up by a
 * fixed code, a pass-through for settlement lots, and a dossier label. Each returns a
 * BusinessResult that carries the underlying call's messages and success state back to the caller,
 * either by merging it or by returning it directly.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public partial class FournisseurDonneesEchanges
    {
        #region Method

        /// <summary>
        /// Retourner l'url cynebex pour lancer la synchro dossier
        /// </summary>
        /// <returns>Url cynebex synchronisation Cabinet</returns>
        public BusinessResult<string> LireUrlCynebexSynchro()
        {
            BusinessResult<string> resultLocal = new BusinessResult<string>();
            BusinessResult<CParac> resultCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("SYNCHRO.URL");
            resultLocal.Merge(resultCparac);
            if ((resultCparac.IsSuccess) && (resultCparac.Value != null))
            {
                // A blank Memo is handled like a missing record, so Value stays null rather than
                // becoming an empty or whitespace string, while the merged messages still report
                // any lookup failure.
                if (!string.IsNullOrWhiteSpace(resultCparac.Value.Memo))
                    resultLocal.Value = resultCparac.Value.Memo;
            }
            return resultLocal;
        }

        #endregion

        #region Reglements

        /// <summary>
        /// Charger la liste des ReglementTiersLot en fonction des filtres
        /// Retourne les montants et comptes
        /// </summary>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public BusinessResult<List<ReglementTiersLot>> ChargerListeReglementTiersLot(FiltreReglementTiersLot filtres)
        {
            // All filtering on amounts and accounts happens in the service; the filter object is
            // passed unchanged.
            return ServiceProviderHelper<IReglementService>.Instance.ChargerListeReglementTiersLot(filtres);
        }

        #endregion

        #region Autres

        /// <summary>
        /// Retourne le libellé d'un dossier (particulier pour fonctionner hors maPlateforme)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<string> ChargerLibelleDossier(Guid dossierId)
        {
            BusinessResult<string> resultat;
            // When the company-data cache reports itself complete, the label is read from that
            // cache instead of calling the dossier service; otherwise the service result is
            // returned as is.
            if (DPEntrepriseDataProvider.EstCacheComplet())
            {
                resultat = new BusinessResult<string>();
                var resultatDpEntreprise = DPEntrepriseDataProvider.ChargerDPEntreprise(dossierId);
                resultat.Merge(resultatDpEntreprise);
                // LibelleDossier is read only when the load succeeded and returned a record;
                // otherwise Value stays null.
                if (resultatDpEntreprise.IsSuccessAndNotNull)
                {
                    resultat.Value = resultatDpEntreprise.Value.LibelleDossier;
                }
            }
            else
            {
                resultat = ServiceProviderHelper<IDossierService>.Instance.ChargerLibelleDossier(dossierId);
            }
            return resultat;
        }
        #endregion
    }
}
