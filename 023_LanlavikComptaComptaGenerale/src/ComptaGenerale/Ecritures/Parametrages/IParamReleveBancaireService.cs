using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    #region des Interfaces

    /// <summary>
    /// le service de paramétrage des relevés bancaires
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParamReleveBancaireService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des paramétrage automatiques des relevés bancaires
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ParamRelevesBancairesAutomatiques> ChargerParamReleveBancaireAutomatique();

        /// <summary>
        /// Méthode permettant d'enregistrer un paramétrage automatique pour les relevés bancaires
        /// </summary>
        /// <param name="parametre"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerParamReleveBancaireAutomatique(ParamRelevesBancairesAutomatiques parametre);

        /// <summary>
        /// Charger la liste des paramétrages des collaborateurs
        /// </summary>
        /// <param name="domaineId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ParamReleveBancaireFrs>> ChargerListeParamReleveBancaireFrs(int domaineId);
    }
    #endregion
}
