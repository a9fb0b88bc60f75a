/*
 * Declares the WCF contract for queries about the SQL Server instance in use: whether it is
 * dedicated or Express, the name of the common database, and the instance to use. It also offers
 * deletion of a named file on that server. Every operation reports through a BusinessResult, typed
 * whenever a value comes back.
 */
namespace Lanlavik.CFGIP.Common {
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISQLHelpersService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISQLHelpersServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> InstanceEnCoursEstUnServeurSQLDedie();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimeFichierSurServerSQL(string nomFichier);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> InstanceEnCoursEstUnSQLExpress();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> DonnerNomBaseCommune();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> DonneInstanceSqlAUtiliser();
        
        /// <summary>
        /// AnonymousAccessAttribute marks this operation for calls made without an authenticated
        /// user; its three string arguments record a reason, a source location and the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [Lanlavik.ServiceModel.AnonymousAccessAttribute("ISQLHelpersService.DonneDefaultDBConnectionStringWithoutUser : Necessaire pour BellatroPEDI qu" +
            "i va appeler ce service par l\'intermédiaire du transmetteur CFGIP. Cette anonymis" +
            "ation peut etre faite par le code dans ForceAnonymousCall de CO", "E:\\Agent\\Agent_Azure\\_work\\18\\s\\DotNet\\Sources\\CFGIP.Common.Contracts\\ISQLHelpersServic" +
            "e.cs", "DonneDefaultDBConnectionStringWithoutUser")]
        Lanlavik.Data.BusinessResult<string> DonneDefaultDBConnectionStringWithoutUser();
    }
}
