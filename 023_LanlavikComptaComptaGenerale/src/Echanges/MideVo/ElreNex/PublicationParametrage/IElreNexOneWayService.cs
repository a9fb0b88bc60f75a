using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Service permettant de passer des messages OneWay vers ElreNex
    /// Utilisation dans le but de désactiver la lenteur au démarrage de l'IHM
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IElreNexOneWayService : IServiceBase
    {
        /// <summary>
        /// méthode exposée pour envoyer le paramètre dossier vers ElreNex
        /// </summary>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="oneWayProcessId">id du process oneWay</param>
        /// <param name="elreNexPublicationParam">paramètres de publication ElreNex</param>
        [OperationContract(IsOneWay = true)]
        void EnvoyerParametrageDossierVersElreNex(int domaineId, Guid oneWayProcessId, ElreNexPublicationParam elreNexPublicationParam);

        /// <summary>
        /// méthode exposée pour envoyer le paramètre dossier Etalon vers ElreNex
        /// </summary>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="oneWayProcessId">id du process oneWay</param>
        /// <param name="elreNexPublicationParam">paramètres de publication ElreNex</param>
        [OperationContract(IsOneWay = true)]
        void EnvoyerParametrageEtalonVersElreNex(int domaineId, Guid oneWayProcessId, ElreNexPublicationParam elreNexPublicationParam);
    }
}
