/*
 * Declares a WCF contract of two one-way operations, each sending a domaineId, a process Guid and
 * an ElreNexPublicationParam.
 */
using System;
using System.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{    
    [StandardFaults]
    [ServiceContract]
    public interface IElreNexOneWayService : IServiceBase
    {        
        /// <summary>
        /// IsOneWay calls must return void: the caller does not wait for the work to finish and
        /// gets no BusinessResult reporting success or failure.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void EnvoyerParametrageDossierVersElreNex(int domaineId, Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam);

        [OperationContract(IsOneWay = true)]
        void EnvoyerParametrageEtalonVersElreNex(int domaineId, Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam);
    }
}
