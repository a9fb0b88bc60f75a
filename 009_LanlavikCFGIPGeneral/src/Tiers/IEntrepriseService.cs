using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface entreprise 
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEntrepriseService : IServiceBase
    {
        /// <summary>
        /// cette méthode crée ou modifie une entreprise
        /// </summary>
        /// <param name="entreprise">l'entreprise à créer ou modifier</param>
        /// <param name="businessResult">le résultat de l'enregistrement</param>
        [OperationContract]
        void EnregistreEntreprise(Entreprise entreprise, out BusinessResult businessResult);

        /// <summary>
        /// cette méthode recherche une entreprise dans la base de données
        /// </summary>
        /// <param name="entrepriseId">id de l'entreprise recherchée</param>
        /// <returns>l'entreprise recherchée ou rien si elle n'est pas trouvée</returns> 
        [OperationContract]
        BusinessResult<Entreprise> LireEntreprise(Guid entrepriseId);

        /// <summary>
        /// cette méthode charge une liste d'entreprises depuis une liste d'identifiants
        /// </summary>
        /// <param name="listeEntrepriseId">la liste d'identifiant d'entreprises à charger</param>
        /// <returns>la liste des entreprises trouvée</returns> 
        [OperationContract]
        BusinessResult<List<Entreprise>> LireListeEntreprise(List<Guid> listeEntrepriseId);

        /// <summary>
        /// cette méthode charge la liste des entreprises collaboratives trouvées dans le dossier
        /// </summary>
        /// <returns>la liste des entreprises collaboratives trouvées dans le dossier</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeEntrepriseCollaboratifId();
    }
}
