using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations
{
    /// <summary>
    /// Service externe d'accès aux paramètres de l'application
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametrageApplicatifServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge l'enregistrement CPARAC portant le code donné
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<CParacV1> ObtenirEnregistrementCParac(string code);
    }
}
