/*
 * Declares a WCF contract whose two operations move a backup file, identified by file name and
 * backup Guid, to or from the SQL server.
 */
namespace Lanlavik.CFGIP.Common {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISauvegardeOneWayService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISauvegardeOneWayServiceDynamic_ForWCF {
        
        /// <summary>
        /// With IsOneWay the call returns without waiting and no reply or fault comes back, which
        /// is why both operations return void.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void TransfertFichierSauvegardeSurServeurSql(string nomFichier, System.Guid idSauvegarde);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RecupereFichierSauvegardeDepuisServeurSql(string nomFichier, System.Guid idSauvegarde);
    }
}
