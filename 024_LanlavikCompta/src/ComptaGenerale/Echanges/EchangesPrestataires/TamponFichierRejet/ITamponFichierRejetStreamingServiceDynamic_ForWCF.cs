/*
 * Declares the WCF contract ITamponFichierRejetStreamingService. Its single request-reply
 * operation takes a ParamChargerFichierRejet and returns a FichierRejetStreamResponse directly,
 * without a BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ITamponFichierRejetStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITamponFichierRejetStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.FichierRejetStreamResponse ChargerTamponFichierRejet(Lanlavik.Compta.ComptaGenerale.Echanges.ParamChargerFichierRejet paramChargerTamponFichierRejet);
    }
}
