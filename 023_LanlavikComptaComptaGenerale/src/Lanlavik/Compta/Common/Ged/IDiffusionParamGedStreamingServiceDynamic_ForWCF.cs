/*
 * Mirrors IDiffusionParamGedStreamingService operation for operation under that same WCF contract
 * name, so a channel built on it speaks the same wire contract. Unlike that interface it does not
 * extend IServiceBase, so its contract holds only the two streaming operations declared here.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Contrat du service IDiffusionParamGedStreamingServiceDynamic_ForWCF
    /// </summary>
    [ServiceContract(Name = "IDiffusionParamGedStreamingService")]
    [StandardFaults]
    public interface IDiffusionParamGedStreamingServiceDynamic_ForWCF
    {
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse CreerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.ParametersBase parametres);

        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.StreamParameters parametres);
    }
}
