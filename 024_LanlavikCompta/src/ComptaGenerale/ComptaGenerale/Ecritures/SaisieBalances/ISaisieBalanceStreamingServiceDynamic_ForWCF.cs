/*
 * Declares a WCF contract with two balance operations that return streaming response types rather
 * than BusinessResult: one loads a balance for entry from ChargerBalanceSaisieParametersBase, and
 * the other saves a situation balance.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISaisieBalanceStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISaisieBalanceStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerBalancePourSaisie(ChargerBalanceSaisieParametersBase param);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerBalanceSituation(EnregBalanceSituationStreamParameter param);
    }
}
