/*
 * Declares a WCF contract with one one-way migration operation published under the name
 * ExecuteMigrationOneWay. The caller gets no reply and supplies idRapportTraitement alongside the
 * schema.
 */
namespace Lanlavik.CFGIP.Common.MigrationBase {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;

    
    [System.ServiceModel.ServiceContractAttribute(Name="IMigrationBddExecuteOneWayService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationBddExecuteOneWayServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute(Name="ExecuteMigrationOneWay", IsOneWay=true)]
        void ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd, System.Guid idRapportTraitement);
    }
}
