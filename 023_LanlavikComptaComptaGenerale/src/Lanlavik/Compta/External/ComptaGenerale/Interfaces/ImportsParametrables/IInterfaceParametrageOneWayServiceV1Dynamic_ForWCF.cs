using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Contrat WCF du service IInterfaceParametrageOneWayServiceV1
    /// </summary>
    [ServiceContract(Name = "IInterfaceParametrageOneWayServiceV1")]
    [StandardFaults()]
    public interface IInterfaceParametrageOneWayServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// Permet d'importer tout un fichier ECR soit de journaux soit de balance suivant l'état du dossier (verrouillé ou normal)
        /// qui sera traité en backtask à l'initiative de l'appelant avec la notion de id du process one way (identifiant fiable)
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TraiterImportJournal(int domaineId, Guid oneWayProcessId, ImportJournalParamOneWayV1 importJournalParamV1);

        /// <summary>
        /// Permet de supprimer un lot d’écritures puis de se positionner pour l’import qui suivra dans la même transaction.
        /// </summary>
        /// <param name="domaineId">pour partitionner les one way</param>
        /// <param name="oneWayProcessId">id process one way</param>
        /// <param name="ecritureSuppressionParam">paramètre de la suppression d’une écriture</param>
        [OperationContract(IsOneWay = true)]
        void SupprimerEcrituresSuivantImport(int domaineId, Guid oneWayProcessId, SuppressionEcrituresParamOneWayV1 ecritureSuppressionParam);
    }
}
