/*
 * Declares a streaming maintenance contract with two operations, package deployment and formula
 * recompilation. Each takes one parameter object and answers with a ResponseBase.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IMaintenanceBramerioStreamingService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMaintenanceBramerioStreamingService : IServiceBase
    {
        /// <summary>
        /// Reuses ParametreDeployerPackage from the Administrer namespace, the same type taken by
        /// DeployerPackage in the version streaming contract.
        /// </summary>
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackageTU(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage parametres);

        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase RecompilerEnsembleFormuleDerniereVersionElement(ParametreRecompilerEnsembleFormule parametreRecompilerEnsembleFormule);
    }
}
