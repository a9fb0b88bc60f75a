using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Contrat de service pour charger les utilisateurs
    /// </summary>
    [ServiceContract(Name = "IScenarioActuPrefUtilService")]
    [StandardFaults]
    public interface IScenarioActuPrefUtilService : IServiceBase
    {
        /// <summary>
        /// Actualiser Préférences Utilisateur
        /// </summary>
        /// <param name="scenario">Contient l'identifiant du scénario choisi dans la liste déroulante</param>
        /// <returns>le résultat de l'actualisation</returns>
        [OperationContract]
        BusinessResult Actualiser(ScenarioActuPrefUtil scenario);
    }
}
