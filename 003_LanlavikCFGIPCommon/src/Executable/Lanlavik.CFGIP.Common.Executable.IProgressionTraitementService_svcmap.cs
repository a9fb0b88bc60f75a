/*
 * Declares the WCF contract for saving, deleting and reading a ProgressionTraitement record, each
 * identified by its Guid. Every operation replies with a BusinessResult, and the read operation's
 * BusinessResult carries the record.
 */
namespace Lanlavik.CFGIP.Common.Executable {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The Name property publishes the contract as IProgressionTraitementService, so clients see
    /// that name rather than the interface's own.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IProgressionTraitementService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IProgressionTraitementServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerProgressionTraitement(ProgressionTraitement progressionTraitement);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerProgressionTraitement(System.Guid progressionTraitementId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ProgressionTraitement> LireProgressionTraitement(System.Guid progressionTraitementId);
    }
}
