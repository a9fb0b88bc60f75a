using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service de maintenance des bases SQL.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISqlManagementService : IServiceBase
    {
        /// <summary>
        /// Reconstruit ou réorganise les index de la base de nom logique donné.
        /// </summary>
        /// <param name="nomBaseLogique">Nom logique de la base</param>
        /// <param name="businessResult">Résultat de l'opération</param>
        [OperationContract]
        void ManageIndex(string nomBaseLogique, ref BusinessResult businessResult);
    }
}
