using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    /// <summary>
    /// Contrat d'interface des services liés aux comptes de l'écran Dette et Créance Client Fournisseur
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITDCCompteService
    {
        /// <summary>
        /// Charger la liste de compte lettrable pour le TDC
        /// </summary>
        /// <param name="domaineId">Domaine des comptes</param>
        /// <param name="dossierId">Dossier du contexte utilisateur</param>
        /// <param name="dernierExoActifId">dernier exercice actif ouvert </param>
        /// <param name="premierExoActifId">premier exercice non cloturé </param>
        /// <param name="estMouvemente">permet de renvoyer les comptes mouvementé</param>        
        /// <returns>Liste de compte lettrable pour le TDC</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeIdCompteLettrable(int domaineId, Guid dossierId, Guid dernierExoActifId, Guid? premierExoActifId, bool estMouvemente);
    }
}
