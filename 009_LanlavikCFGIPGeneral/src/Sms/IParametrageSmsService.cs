using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Expose les services liés à la gestion des sms
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametrageSmsService : IServiceBase
    {
        /// <summary>
        /// Recherche les paramètres sms dans la base du dossier
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ParametersIP> LireParametresSms();

        /// <summary>
        /// Enregistre les paramètres sms dans la base
        /// </summary>
        /// <param name="parametres">Paramètres sms à enregistrer</param>
        /// <returns>Le résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistreParametresSms(ParametersIP parametres);
    }
}
