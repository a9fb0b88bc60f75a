using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    /// <summary>
    /// Classe de service Wcf permettant de récupérer les droits
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IDroitOutilExterneService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IDroitOutilExterneServiceDynamic_ForWCF
    {
        /// <summary>
        /// Méthode permettant de récupérer les droits sur les fonctionnalités nécessaires aux outils externes appelés telles que Feescan, Tiime, Jenji et CyneBex Facérgie
        /// </summary>        
        /// <param name="dossierId">Identifiant du dossier pour lequel vérifier les droits</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur pour lequel vérifier les droits</param>
        /// <returns>Liste des droits relatifs aux fonctions de l'outil</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(Guid dossierId, Guid utilisateurId);
    }
}
