using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Service permettant d'envoyer les connaissances historiques vers ElreNex en asynchrone
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IConnaissanceHistoriqueOneWayService : IServiceBase
    {
        /// <summary>
        /// méthode exposée pour envoyer les connaissances historiques vers ElreNex
        /// </summary>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="oneWayProcessId">id de processus oneWay</param>
        /// <param name="elreNexPublicationParam">paramètre de publication pour ElreNex</param>
        [OperationContract(IsOneWay = true)]
        void EnvoyerConnaissanceHistoriqueVersElreNex(int domaineId, Guid oneWayProcessId, ElreNexPublicationParamConnaissanceHistorique elreNexPublicationParam);
    }
}
