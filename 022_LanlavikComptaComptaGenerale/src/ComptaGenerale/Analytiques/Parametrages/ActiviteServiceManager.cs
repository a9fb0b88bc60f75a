using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public static class ActiviteServiceManager
    {
        /// <summary>
        /// Charger la liste des activités en utilisant la pagination
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        public static BusinessResult<List<Activite>> ChargerListeActiviteParPage
            (int? domaineId, Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId)
        {
            //Créer un résultat de pagination
            PaginatedBusinessResult<Guid?, List<Activite>> returnValue = new PaginatedBusinessResult<Guid?, List<Activite>>();
            //Faire appel au premier resultat paginé => demander le premier résultat
            Guid? key = null;
            List<Activite> lsActivite = new List<Activite>();
            // Reassigned on each page, so after the loop it holds the last page's result, which
            // alone decides success.
            PaginatedBusinessResult<Guid?, List<Activite>> resultaPagination = new PaginatedBusinessResult<Guid?, List<Activite>>();
            do
            {
                resultaPagination = ServiceProviderHelper<IActiviteService>.Instance.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, axeAnalytiqueId, key);
                if (resultaPagination.IsSuccess)
                {
                    // Pages are appended in the order the server returns them; a failure on a
                    // later page throws away those already gathered, because Value is set only on
                    // final success.
                    lsActivite.AddRange(resultaPagination.Value); //Ajout des données avec le resultat paginé.
                    key = resultaPagination.NextKey; //la prochaine clé est exposé dans le resultat paginé
                }
                if (!resultaPagination.IsSuccess)
                {
                    break;
                }
            } while (key.HasValue); //continue à boucler tant qu'il y a d'autres page
            //On copie le dernier résultat paginé dans le returnValue
            returnValue.Merge(resultaPagination);
            if (resultaPagination.IsSuccess)
            {
                returnValue.Value = lsActivite;
            }
            return returnValue;
        }

        /// <summary>
        /// Charger la liste des activités en utilisant la pagination
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        public static BusinessResult<List<Activite>> ChargerListeActiviteParPage
            (int? domaineId, Guid dossierId, Guid exerciceId)
        {
            //Créer un résultat de pagination
            PaginatedBusinessResult<Guid?, List<Activite>> returnValue = new PaginatedBusinessResult<Guid?, List<Activite>>();
            //Faire appel au premier resultat paginé => demander le premier résultat
            Guid? key = null;
            List<Activite> lsActivite = new List<Activite>();
            PaginatedBusinessResult<Guid?, List<Activite>> resultaPagination = new PaginatedBusinessResult<Guid?, List<Activite>>();
            do
            {
                resultaPagination = ServiceProviderHelper<IActiviteService>.Instance.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, key);
                if (resultaPagination.IsSuccess)
                {
                    lsActivite.AddRange(resultaPagination.Value); //Ajout des données avec le resultat paginé.
                    key = resultaPagination.NextKey; //la prochaine clé est exposé dans le resultat paginé
                }
                if (!resultaPagination.IsSuccess)
                {
                    break;
                }
            } while (key.HasValue); //continue à boucler tant qu'il y a d'autres page
            //On copie le dernier résultat paginé dans le returnValue
            returnValue.Merge(resultaPagination);
            if (resultaPagination.IsSuccess)
            {
                returnValue.Value = lsActivite;
            }
            return returnValue;
        }

        /// <summary>
        /// Suppression des activités non utilisées
        /// </summary>
        public static BusinessResult<List<CodeActivite>> SuppressionActivitesNonUtilisees(Guid dossierId, Exercice exercice, List<CodeActivite> listeActSupExoN = null)
        {
            BusinessResult<List<CodeActivite>> returnValue = new BusinessResult<List<CodeActivite>>();
            //Recuperation de la liste des activités utilisée en compta.
            BusinessResult<List<CodeActivite>> activiteUtilisee = new BusinessResult<List<CodeActivite>>();
            //Si l'interop est actif
            if (ApplicationHelper.EstInteropAutorise)
            {
                using (AnalytiqueServiceInteropSender client = new AnalytiqueServiceInteropSender())
                {
                    activiteUtilisee = client.ObtenirListeActivitesUtilisees(exercice.Code);
                }

                // A failed interop call stops the deletion below, so nothing is removed without an
                // up-to-date list of activities in use.
                returnValue.Merge(activiteUtilisee);
            }
            //Si le resultat des activités ne date pas. Suprression des liste propre à la gespe, envoi de la liste à suipprimer
            if (returnValue.IsSuccess)
            {
                BusinessResult<List<CodeActivite>> res = ServiceProviderHelper<IClotureService>.Instance.SupprimerListeActivitesNonUtilisees(dossierId, exercice.Id, activiteUtilisee.Value, listeActSupExoN);
                returnValue.Merge(res);
                // Value is copied even when the deletion result failed, so callers must check
                // IsSuccess before using it.
                returnValue.Value = res.Value;
            }
            return returnValue;
        }
    }
}
