using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Expose les données à la gestion des avoirs
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAvoirService : IServiceBase
    {
        /// <summary>
        /// Recherche un avoir depuis son guid 
        /// </summary>
        /// <param name="id">Guid de l'avoir<param>
        /// <returns>retourne un businessresult<Avoir> image des données contenu en base « LireParId » </returns>
        [OperationContract]
        BusinessResult<Avoir> LireParId(Guid id);

        /// <summary>
        /// Recherche une liste d'avoirs depuis une liste de guid
        /// </summary>
        /// <param name="criteres">Liste de Guid<param>
        /// <returns>retourne un businessresult<List(Avoir)> image des données contenu en base « LireListe » </returns>
        [OperationContract]
        BusinessResult<List<Avoir>> LireListe(List<Guid> criteres);

        /// <summary>
        /// Enregistre un avoir en base et assure le calcul du montant TTC ainsi que la date de création de l'avoir par calcul null = une date de création est crée sinon date de création inchangée
        /// </summary>
        /// <param name="avoir">le "dto" de l'avoir</param>
        /// <returns>assure l'enregistrement de l'avoir et retourne un businessresult "avoir" operationOk=false en cas d'erreur la liste des messages d'erreurs est dans le lsitmessage tyoe "Error"</returns>
        [OperationContract]
        BusinessResult<Avoir> Enregistrer(Avoir avoir);

        /// <summary>
        /// Supprime un avoir 
        /// </summary>
        /// <param name="id">Guid de l'avoir</param>
        /// <returns>assure la suppréssion de l'avoir et retourne un businessresult "Supprimer" operationOk=false en cas d'erreur</returns>
        [OperationContract]
        BusinessResult Supprimer(Guid id);

        /// <summary>
        /// Assure le verrouillage de l'avoir
        /// </summary>
        /// <param name="id">Guid de l'avoir</param>
        /// <returns>retourne un businessresult "Verrouiller" operationOk=false en cas d'erreur</returns>
        [OperationContract]
        BusinessResult Verrouiller(Guid id);
    }
}
