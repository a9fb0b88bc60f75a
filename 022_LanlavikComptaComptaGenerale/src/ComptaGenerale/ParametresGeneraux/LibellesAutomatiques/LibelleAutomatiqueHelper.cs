using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Loads automatic labels page by page, for a file alone or for a file followed by the labels
    /// of its linked template files.
    /// </summary>
    public static class LibelleAutomatiqueHelper
    {
        /// <summary>
        /// Charge l'ensemble des libelles automatiques d'un dossier et de son étalon
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>La liste des libellés automatiques sous un objet business.</returns>
        public static BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueDossierEtEtalon(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
        {
            // Template links are sorted by ascending Ordre here; the file's own labels always come
            // first in the returned list.
            return ChargerListeLibelleAutomatiqueDossierEtEtalon(domaineId,
                                                                  dossierId,
                                                                  true, contexteChargement);
        }

        /// <summary>
        /// Charge l'ensemble des libelles automatiques d'un dossier et de son étalon
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>La liste des libellés automatiques sous un objet business.</returns>
        public static BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueDossierEtEtalonOrdreInverse(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
        {
            // Same load, but template links are sorted by descending Ordre, so template labels are
            // appended in reverse order.
            return ChargerListeLibelleAutomatiqueDossierEtEtalon(domaineId,
                                                                  dossierId,
                                                                  false, contexteChargement);
        }

        /// <summary>
        /// Charge l'ensemble des libelles automatiques d'un dossier
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>La liste des libellés automatiques sous un objet business.</returns>
        public static BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueDossier(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
        {
            // Collects the messages of every page; on the first failed page they are returned with
            // no Value set.
            BusinessResult<List<LibelleAutomatique>> businessResult = new BusinessResult<List<LibelleAutomatique>>();

            var allLib = new List<LibelleAutomatique>();

            // on charge la première page de résultat
            PaginatedBusinessResult<long?, List<LibelleAutomatique>> result;

            // on remonte la liste sans index de page
            long? nextKey = null;
            // A null key asks for the first page; the loop stops once the service returns a null
            // NextKey, so one page with no NextKey means one call.
            do
            {
                result = ServiceProviderHelper<ILibelleAutomatiqueService>.Instance.ChargerListeLibelleAutomatiqueParPage(domaineId, dossierId, nextKey, contexteChargement);
                // Merge before testing success so the messages of the failing page reach the
                // caller.
                businessResult.Merge(result);
                if (!result.IsSuccess)
                {
                    return businessResult;
                }
                else
                {
                   // Assigne la page suivante
                    nextKey = result.NextKey;
                   // Concatène les données reçues
                    allLib.AddRange(result.Value);
                }
            }
            // tant que la liste n'est pas complètement remontée (quand le service n'a pas renvoyé de nouvelle page) 
            while (nextKey != null);

            // Value is set only when every merged page succeeded; an empty file gives an empty
            // list, not null.
            if(businessResult.IsSuccess){
                businessResult.Value = allLib;
            }

            return businessResult;
        }

        /// <summary>
        /// Charge l'ensemble des libelles automatiques d'un étalon
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="estTriCroissantOrdreEtalon">trie les étalon par ordre croissant</param>
        /// <returns>La liste des libellés automatiques sous un objet business.</returns>
        public static BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueEtalon(Guid dossierId, Boolean estTriCroissantOrdreEtalon, ContexteLibelleAuto contexteChargement)
        {
            // Returns a result with a null Value when loading the links fails or no link
            // qualifies, so callers must test Value for null.
            BusinessResult<List<LibelleAutomatique>> businessResult = new BusinessResult<List<LibelleAutomatique>>();

            var liensEtalons = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeLienDossierEtalon(dossierId);
            businessResult.Merge(liensEtalons);

            // pour chaque liens Etalon
            if(liensEtalons.IsSuccess){

                // Only valid links that carry the LIAISON role are kept; the sort order decides
                // the order in which template labels are appended.
                var filteredList = estTriCroissantOrdreEtalon ?
                                    liensEtalons.Value.Where(lien => lien.EstValide &&
                                                                 lien.ListeRoleAssocies.Contains(RoleEtalon.LIAISON)).OrderBy(lien => lien.Ordre).ToList() : 
                                    liensEtalons.Value.Where(lien => lien.EstValide &&
                                                                 lien.ListeRoleAssocies.Contains(RoleEtalon.LIAISON)).OrderByDescending(lien => lien.Ordre).ToList();
                // With no qualifying link the paged service is never called.
                if (!filteredList.IsNullOrEmpty()) {

                    var libEtalon = new List<LibelleAutomatique>();

                    // on charge la première page de résultat
                    PaginatedBusinessResult<int?, List<LibelleAutomatique>> result;

                    // on remonte la liste sans index de page
                    int? nextKey = null;
                    do {
                        // The whole filtered link list is sent with each page request; the page
                        // key here is an int, unlike the long key of the file's own labels.
                        result = ServiceProviderHelper<ILibelleAutomatiqueService>.Instance.ChargerListeLibelleAutomatiqueEtalonParPage(filteredList, nextKey, contexteChargement);
                        businessResult.Merge(result);
                        if(!result.IsSuccess) {
                            return businessResult;
                        }
                        else {
                            // Assigne la page suivante
                            nextKey = result.NextKey;
                            // Concatène les données reçues
                            libEtalon.AddRange(result.Value);
                        }
                    }
                        // tant que la liste n'est pas complètement remontée (quand le service n'a pas renvoyé de nouvelle page) 
                    while (nextKey != null);

                    // Reached only when every page succeeded, since any failure returns earlier.
                    businessResult.Value = libEtalon;

                }

            }

            return businessResult;
        }

        /// <summary>
        /// The template labels are appended to the file's own list, so the file's labels always
        /// come first.
        /// </summary>
        private static BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueDossierEtEtalon(int domaineId, Guid dossierId, Boolean estTriCroissantOrdreEtalon, ContexteLibelleAuto contexteChargement)
        {
            BusinessResult<List<LibelleAutomatique>> businessResult = new BusinessResult<List<LibelleAutomatique>>();

            //récupérer les libellés automatiques du dossier
            var getLibellesDossier = ChargerListeLibelleAutomatiqueDossier(domaineId, dossierId, contexteChargement);
            businessResult.Merge(getLibellesDossier);

            // If the file's own labels fail, the template labels are not loaded at all and Value
            // stays null.
            if (getLibellesDossier.IsSuccess && getLibellesDossier.Value != null)
            {
                businessResult.Value = getLibellesDossier.Value;

                //récupérer les libellés automatiques de l'étalon du dossier
                var getLibellesEtalon = ChargerListeLibelleAutomatiqueEtalon(dossierId, estTriCroissantOrdreEtalon, contexteChargement);
                businessResult.Merge(getLibellesEtalon);

                // A template failure still keeps the file's labels in Value, while the merged
                // messages mark the result as failed.
                if (getLibellesEtalon.IsSuccess && getLibellesEtalon.Value != null)
                {
                    businessResult.Value.AddRange(getLibellesEtalon.Value);
                }
            }

            return businessResult;
        }
    }
}
