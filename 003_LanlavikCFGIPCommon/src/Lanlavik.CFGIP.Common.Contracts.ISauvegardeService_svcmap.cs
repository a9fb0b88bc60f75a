/*
 * Declares the WCF contract for database maintenance around backups. It covers taking a database
 * offline or online, attaching, detaching, renaming, shrinking, deleting and checking existence,
 * plus reading or writing a dataset label. Most operations return their BusinessResult through an
 * out parameter, which WCF sends back in the reply message alongside any return value. The last
 * few operations return the BusinessResult directly instead. SupprimeBaseTemporaireSauvegarde and
 * VerifieEtatTransfertFichierSauvegardeSurServeurSql take the same idSauvegarde Guid as the
 * one-way transfer contract.
 */
namespace Lanlavik.CFGIP.Common {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISauvegardeService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISauvegardeServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        void BaseOffLine(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// A variant of BaseOffLine with two extra flags, ignorerManageIndex and ignorerShrinkFile,
        /// which are passed to the server as given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void BaseOffLineWithManageIndexOption(string baseName, bool ignorerManageIndex, bool ignorerShrinkFile, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void BaseOnLine(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void AttacheBase(string baseName, string baseCheminPhysique, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void BaseOffLineZip(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DetacheBase(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The existence check comes back as a bool while errors come back in the out
        /// BusinessResult, so a false result should be read together with it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        bool BaseExiste(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SupprimeBase(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void BaseShrinkFile(string baseName, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void RenommerBase(string ancienNomBase, string nouveauNomBase, bool garderAncNomLogique, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RenommerBaseSuiteRemontee(string ancienNomLogiqueBase, string nouveauNomLogiqueBase);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool InstanceEnCourEstUneVersionSQL2008R2(out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void EffacerPoolDeConnexion(out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SupprimeBaseTemporaireSauvegarde(string nomFichier, System.Guid idSauvegarde, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Takes the same idSauvegarde Guid given to the one-way transfer operations, so a caller
        /// that got no reply from them can query by that Guid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        bool VerifieEtatTransfertFichierSauvegardeSurServeurSql(System.Guid idSauvegarde, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        void NettoyerBaseSql(string repertoireBaseLocal, string baseName, string fileName, out Lanlavik.Data.BusinessResult br);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> LireDatasetLabelBase();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistreDatasetLabelBase(string datasetLabel);
        
        /// <summary>
        /// Same as EnregistreDatasetLabelBase but names the target database explicitly through
        /// nomBase.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistreDatasetLabelBaseSurBaseSpecifique(string nomBase, string datasetLabel);
    }
}
