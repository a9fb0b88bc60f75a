/*
 * Declares a WCF service contract of six operations; five take no input and return a typed
 * BusinessResult, while one takes a file name and returns a plain BusinessResult.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service SQLHelpersService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISQLHelpersService : IServiceBase
    {
        [OperationContract]
        BusinessResult<bool> InstanceEnCoursEstUnServeurSQLDedie();

        [OperationContract]
        BusinessResult<bool> InstanceEnCoursEstUnSQLExpress();

        [OperationContract]
        BusinessResult<string> DonneDefaultDBConnectionStringWithoutUser();

        [OperationContract]
        BusinessResult<string> DonneInstanceSqlAUtiliser();

        [OperationContract]
        BusinessResult<string> DonnerNomBaseCommune();

        /// <summary>
        /// The name is passed as given, and this contract sets no check on null or empty values.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimeFichierSurServerSQL(string nomFichier);
    }
}
