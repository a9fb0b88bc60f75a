using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Services
{
    /// <summary>
    /// Service de moulinette de la base comptable : suivi de la vérification des projets CNT.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMoulinetteService : IServiceBase
    {
        /// <summary>
        /// Enregistre la date de dernière vérification de moulinette CNT en base.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerDateDerniereVerificationCNT(DateTime date);

        /// <summary>
        /// Lit la date de dernière vérification de moulinette CNT en base.
        /// </summary>
        [OperationContract]
        BusinessResult<DateTime?> ObtenirDateDerniereVerificationCNT();

        /// <summary>
        /// Vérifie si la base contient au moins un projet CNT.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> VerifierPresenceCNT();
    }
}
