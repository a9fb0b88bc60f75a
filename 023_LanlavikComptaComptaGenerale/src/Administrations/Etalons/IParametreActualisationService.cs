using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Contract that only reads the update settings of the template (étalon) domain.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametreActualisationService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger la liste des paramètres d'actualisation 
        /// (au seins du domaine étalon)
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ParametreActualisation>> ChargerListeParametreActualisation();
    }
}
