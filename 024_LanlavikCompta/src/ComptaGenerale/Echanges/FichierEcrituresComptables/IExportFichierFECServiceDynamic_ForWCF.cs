/*
 * Declares the WCF contract IExportFichierFECService with one request-reply operation. It takes an
 * ExportFichierFECParam and returns an ExportFichierFECQuestion inside a BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IExportFichierFECService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IExportFichierFECServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.ExportFichierFECQuestion> TraitementExportFEC(Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.ExportFichierFECParam param);
    }
}
