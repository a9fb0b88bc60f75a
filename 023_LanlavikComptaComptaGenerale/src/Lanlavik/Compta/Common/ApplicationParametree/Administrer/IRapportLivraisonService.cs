using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service pour les rapports de livraisons
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRapportLivraisonService : IServiceBase
    {
        /// <summary>
        /// Obtenir la liste des des rapport de livraison selon une liste de type de traitements
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="listeTypeTraitement">liste des <see cref="EnumTypeTraitement"/> à récuperer</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<RapportLivraison>> ObtenirListeRapportLivraison(int domaineId, IEnumerable<EnumTypeTraitement> listeTypeTraitement);
        /// <summary>
        /// Supprimer les rapports liés à un package id
        /// </summary>
        /// <param name="packagerId">identifiant du package de livraison</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerRapportPourPackageId(Guid? packagerId);
        /// <summary>
        /// Supprimer une liste de rapport
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine à supprimer</param>
        /// <param name="listeRapportId">Liste des rapports à supprimer</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerListeRapport(int domaineId, IEnumerable<Guid> listeRapportId);
    }

}
