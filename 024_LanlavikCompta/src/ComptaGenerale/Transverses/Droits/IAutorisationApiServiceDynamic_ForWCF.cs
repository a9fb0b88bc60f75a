using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// The wire contract is named IAutorisationApiService.
    /// </summary>
    [ServiceContract(Name = "IAutorisationApiService")]
	[StandardFaults]
    public interface IAutorisationApiServiceDynamic_ForWCF
    {
		/// <summary>
        /// Permet de déterminer si un utilisateur est autorisé à appeler une API ou une partie de celle-ci
        /// </summary>
        /// <param name="domainId">Id du domaine de l'API cible dispos en bdd :
        /// <br/>     - AdministrationCompta : 1
        /// <br/>     - Assemblees : 2
        /// <br/>     - Boosters : 3
        /// <br/>     - BudgetActe : 4
        /// <br/>     - Capital : 5
        /// <br/>     - Comptes : 6
        /// <br/>     - Consultations : 7
        /// <br/>     - CorrectionTextesFiscaux : 8
        /// <br/>     - Declarations : 9
        /// <br/>     - Depots : 10
        /// <br/>     - Echanges : 11
        /// <br/>     - Ecritures : 12
        /// <br/>     - EntreeSortieBiens : 13
        /// <br/>     - Exercices : 14
        /// <br/>     - ImpressionsEtEdition : 15
        /// <br/>     - Impots : 16
        /// <br/>     - Imports : 17
        /// <br/>     - InitialisationCompta : 18
        /// <br/>     - Liasses : 19
        /// <br/>     - Obligations : 20
        /// <br/>     - ParametragesComptables : 21
        /// <br/>     - ParametragesFiscaux : 22
        /// <br/>     - Passerelle : 23
        /// <br/>     - Production : 24
        /// <br/>     - RapprochementBancaire : 25
        /// <br/>     - RapportComptable : 26
        /// <br/>     - Reporting : 27
        /// <br/>     - RevenusExceptionnels : 28
        /// <br/>     - RevenusPermanents : 29
        /// <br/>     - Salaires : 30
        /// <br/>     - Tiers : 31
        /// <br/>     - UtilitairesGestionTiers : 32
        /// <br/>     - UtilitairesGL : 33
        /// <br/>     - Liens : 34 
        /// </param>
        /// <param name="azureOid">Azure id du collaborateur à vérifier.</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstUtilisateurAutorise(int? domainId, Guid azureOid);        
    }
}
