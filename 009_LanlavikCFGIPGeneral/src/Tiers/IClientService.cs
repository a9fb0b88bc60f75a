using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Expose les services liés à la gestion des clients
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IClientService : IServiceBase
    {
        /// <summary>
        /// Ajouter une liste de numéro de compte à des clients
        /// </summary>
        /// <param name="noCpte">numéro de compte à ajouter aux clients</param>
        /// <param name="listeClientId">Liste des ID des clients</param>
        /// <returns>retourne un résultat du traitement</returns>
        [OperationContract]
        BusinessResult AjouterListeClientCompte(string noCpte, List<Guid> listeClientId);

        /// <summary>
        /// mise à jour de la liste des comptes dans les clients
        /// </summary>
        /// <param name="listeClientIdEtPerimetreId">dictionnaire pour avoir le client et l'id de la ligne dans l'autre base</param>
        /// <param name="noCpte">numéro de compte sélectionné à mettre à jour pour la liste des clients</param>
        /// <returns>résultat du traitement</returns>
        [OperationContract]
        BusinessResult MettreAJourClientCompte(Dictionary<Guid, Guid> listeClientIdEtPerimetreId, string noCpte);

        /// <summary>
        /// Ajouter un numéro de compte à un client
        /// </summary>
        /// <param name="clientId">ID du client</param>
        /// <param name="noCpte">numéro de compte à ajouter au client</param>
        /// <returns>résultat du traitement</returns>
        [OperationContract]
        BusinessResult AjouterClientCompte(Guid clientId, string noCpte);

        /// <summary>
        /// Cette méthode permet de vérifier que le code saisit n'est pas déjà dans notre base
        /// </summary>
        /// <param name="perimetreId">id de l'enterprise </param>
        /// <param name="code">le code à vérifier </param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifieUniciteCode(Guid perimetreId, string code);

        /// <summary>
        /// Cette méthode permet de vérifier que le code saisit n'est pas déjà dans notre base
        /// sur le même domaine
        /// </summary>
        /// <param name="code">le code à vérifier </param>
        /// <returns></returns>
        [OperationContract(Name = "VerifieUniciteCodeSurDomaineCourant")]
        BusinessResult<bool> VerifieUniciteCode(string code);

        /// <summary>
        /// Lire la liste des Clients
        /// </summary>
        /// <returns>Liste de tous les Clients</returns>
        [OperationContract]
        BusinessResult<List<ClientCFGIP>> LireListeClient();

        /// <summary>
        /// Lire un client par son Id
        /// </summary>
        /// <param name="idClient">ID du client</param>
        /// <returns>Un client</returns>
        [OperationContract(Name = "LireClinetParGuid")]
        BusinessResult<ClientCFGIP> LireClient(Guid idClient);

        /// <summary>
        /// Lire un client par son code
        /// </summary>
        /// <param name="codeClient">code du client</param>
        /// <returns>Un client</returns>
        [OperationContract(Name = "LireClientParCode")]
        BusinessResult<ClientCFGIP> LireClient(string codeClient);

        /// <summary>
        /// Lire un client par son code sur le dossier spécifié
        /// </summary>
        /// <param name="codeClient">code du client</param>
        /// <param name="perimetreId"> l'id de l'entreprise :Perimetre </param>
        /// <returns>Un client</returns>
        [OperationContract]
        BusinessResult<ClientCFGIP> LireClientSurPerimetre(string codeClient, Guid perimetreId);

        /// <summary>
        /// recodification d'un numéro de compte pour la liste des clients
        /// </summary>
        /// <param name="dossierId">id du dossier des clients </param>
        /// <param name="ancienCompte">ancien numéro de compte</param>
        /// <param name="nouveauCompte">nouveau numéro de compte</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult RecodifierNumeroCompteListeClient(Guid dossierId, string ancienCompte, string nouveauCompte);
    }
}
