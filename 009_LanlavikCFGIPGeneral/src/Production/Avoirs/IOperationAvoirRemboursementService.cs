using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Expose les données à la gestion de l'opération de remboursement d'avoir
    /// </summary>
    [ServiceContract]
    [StandardFaultsAttribute]
    public interface IOperationAvoirRemboursementService : IServiceBase
    {
        /// <summary>
        /// Assure le verrouillage de l'opération de remboursement
        /// </summary>
        /// <param name="id">Guid de l'opération de remboursement</param>
        /// <returns>retourne un businessresult "Verrouiller" operationOk=false en cas d'erreur</returns>
        [OperationContract]
        BusinessResult Verrouiller(Guid id);

        /// <summary>
        /// Enregistre une opération de remboursement d’un avoir ou met à jour une opération dans le cas d'une modification
        /// </summary>
        /// <param name="remboursement">le "dto" de l'opération de remboursement</param>
        /// <param name="mouvementCompteTiers"></param>
        /// <returns>
        /// assure l'enregistrement de l'opération de remboursement et retourne un businessresult "remboursement" operationOk=false en cas d'erreur la liste des messages d'erreurs est dans le lsitmessage tyoe "Error"
        /// </returns>
        [OperationContract]
        BusinessResult<OperationAvoirRemboursement> Enregistrer(OperationAvoirRemboursement remboursement,
                                                                    ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers);

        /// <summary>
        /// Assure l'annulation d'un remboursement
        /// </summary>
        /// <param name="demandeAnnulation"></param>
        /// <param name="mouvementCompteTiersAnnulation"></param>
        /// <returns>
        /// assure l'enregistrement de l'opération de remboursement et retourne un businessresult "operation d'annulation de remboursement" operationOk=false en cas d'erreur la liste des messages d'erreurs est dans le lsitmessage tyoe "Error"
        /// </returns>
        [OperationContract]
        BusinessResult<OperationAvoirRemboursement> AnnulerRemboursement(
            OperationAvoirRemboursementAnnulation demandeAnnulation,
            ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiersAnnulation);

        /// <summary>
        /// Recherche une opération de remboursememnt depuis son guid 
        /// </summary>
        /// <param name="id">Guid de l'opération de remboursemen<param>
        /// <returns>retourne un businessresult<OperationAvoirRemboursement> image des données contenu en base</returns>
        [OperationContract]
        BusinessResult<OperationAvoirRemboursement> LireParId(Guid id);

        /// <summary>
        /// Retourne la totalité des remboursements
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="pagination">Informations de navigation</param>
        /// <returns>
        /// retourne un businessresult<List<OperationAvoirRemboursement>>
        /// </returns>
        [OperationContract]
        BusinessResult<PaginationFiltreReponse<OperationAvoirRemboursement>> LireSuivantFiltre(
            OperationAvoirRemboursementFiltre filtre, PaginationFiltre pagination = null);

        /// <summary>
        /// Permet de rechercher l'identifiant de l'opération d'annulation (qui est incluse dans le domaine) depuis l'identifiant du remboursement initial
        /// </summary>
        /// <param name="listeRemboursementInitialId"></param>
        /// <returns>
        /// Businessresult dont la clé est l'id du remboursement initial dont on souhaite rechercher l'id d'annulation, et la valeur l'id d'annulation
        /// si l'opération n'est pas annulée, on trouvera la valeur Guid.empty comme identifiant
        /// </returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, Guid>> ChargerIdAnnulationRemboursementDepuisIdInitial(List<Guid> listeRemboursementInitialId);
    }
}
