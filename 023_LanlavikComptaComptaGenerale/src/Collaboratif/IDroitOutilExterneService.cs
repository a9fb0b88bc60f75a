using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    /// <summary>
    /// WCF contract for a user's rights on the current folder. The result holds only the features
    /// marked visible and active in the database for that user and that folder.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDroitOutilExterneService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des droits associées à l'utilisateur connecté et au dossier actif
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="utilisateurId">Déclarant l'identifiant de l'utilisateur connecté</param>
        /// <returns>Liste des droits avec visibilité active en BDD pour utilisateur en cours</returns>
        [OperationContract]
        BusinessResult<List<Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(Guid dossierId, Guid utilisateurId);
    }
}
