using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface des Services Fournisseur.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFournisseurService : IServiceBase
    {
        /// <summary>
        /// Ajouter une liste de numéro de compte à des fournisseurs
        /// </summary>
        /// <param name="noCpte">numéro de compte à ajouter aux fournisseurs</param>
        /// <param name="listeFournisseurId">Liste des ID des fournisseurs</param>
        /// <returns>retourne un résultat du traitement</returns>
        [OperationContract]
        BusinessResult AjouterListeFournisseurCompte(string noCpte, List<Guid> listeFournisseurId);

        /// <summary>
        /// mise à jour de la liste des comptes dans les fournisseurs
        /// </summary>
        /// <param name="listeFournisseurIdEtPerimetreId">dictionnaire pour avoir le fournisseur et l'id de la ligne dans l'autre base</param>
        /// <param name="noCpte">numéro de compte sélectionné à mettre à jour pour la liste des fournisseurs</param>
        /// <returns>résultat du traitement</returns>
        [OperationContract]
        BusinessResult MettreAJourFournisseurCompte(Dictionary<Guid, Guid> listeFournisseurIdEtPerimetreId, string noCpte);

        /// <summary>
        /// Ajouter un numéro de compte à un fournisseur
        /// </summary>
        /// <param name="fournisseurId">ID du fournisseur</param>
        /// <param name="noCpte">numéro de compte à ajouter au fournisseur</param>
        /// <returns>résultat du traitement</returns>
        [OperationContract]
        BusinessResult AjouterFournisseurCompte(Guid fournisseurId, string noCpte);

        /// <summary>
        /// Charger tous les fournisseurs
        /// </summary>
        /// <returns>Tous les fournisseurs</returns>
        [OperationContract]
        BusinessResult<List<FournisseurCFGIP>> LireListeFournisseurs();

        /// <summary>
        /// Charger un fournisseur
        /// </summary>
        /// <param name="idFournisseur">le fournisseur désiré</param>
        /// <returns>le fournisseur choisi</returns>
        [OperationContract]
        BusinessResult<FournisseurCFGIP> LireFournisseur(Guid idFournisseur);

        /// <summary>
        /// cette méthode charge un fournisseur depuis un code de fournisseur et un perimétre
        /// </summary>
        /// <param name="codeFournisseur">le code du fournisseur à vérifier</param>
        /// <param name="perimetreId">le périmétre sur lequel le faire</param>
        /// <returns>le fournisseur recherché dans le périmètre donné </returns>
        [OperationContract]
        BusinessResult<FournisseurCFGIP> LireFournisseurSurPerimetre(string codeFournisseur, Guid perimetreId);

        /// <summary>
        /// cette méthode vérifier que le code du fournisseur n'existe pas dans la base
        /// </summary>
        /// <param name="perimetreId">id de l'enterprise </param>
        /// <param name="code"> le code client à vérifier</param>
        /// <returns>retourne  false si code existe ,true sinon</returns>
        [OperationContract]
        BusinessResult<bool> VerifierUniciteCode(Guid perimetreId, string code);

        /// <summary>
        /// recodification d'un numéro de compte pour la liste des fournisseurs
        /// </summary>
        /// <param name="dossierId">id du dossier des fournisseurs</param>
        /// <param name="ancienCompte">ancien numéro de compte</param>
        /// <param name="nouveauCompte">nouveau numéro de compte</param>
        /// <returns></returns>
        BusinessResult RecodifierNumeroCompteListeFournisseur(Guid dossierId, string ancienCompte, string nouveauCompte);
    }
}
