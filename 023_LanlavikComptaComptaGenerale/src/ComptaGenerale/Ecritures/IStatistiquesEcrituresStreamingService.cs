using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// le service de chargement des statistiques d'écritures
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IStatistiquesEcrituresStreamingService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des statistiques d'écritures d'un ensemble de dossiers sur la période précisée (au départ, cela sera appelé en asynchrone)
        /// </summary>
        /// <param name="parametre"></param>
        /// <returns></returns>
        [OperationContract]
        StreamResponse ChargerStatistiquesDossiers(StatistiquesEcritureStreamParameters parametre);

        /// <summary>
        /// Charger la liste des statistiques d'écritures d'un exercice (au départ, cela sera appelé en asynchrone)
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        StreamResponse ChargerStatistiquesExercice(StatistiquesEcritureExerciceStreamParameters parametre);
    }
}
