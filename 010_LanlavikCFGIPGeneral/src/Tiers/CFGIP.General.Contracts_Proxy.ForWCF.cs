[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="ICustomerDataServiceV1", Name="ICustomerDataServiceV1")]
public interface ICustomerDataServiceV1Dynamic_ForWCF {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetTiersMainteneurs", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetTiersMainteneursResponse")]
    Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1 GetTiersMainteneurs(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetTiersMainteneurs", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetTiersMainteneursResponse")]
    System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1> GetTiersMainteneursAsync(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetTokenGS1FranceForGC", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetTokenGS1FranceForGCResponse")]
    Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1 GetTokenGS1FranceForGC(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetTokenGS1FranceForGC", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetTokenGS1FranceForGCResponse")]
    System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1> GetTokenGS1FranceForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetTokenPisteForGC", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetTokenPisteForGCResponse")]
    Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1 GetTokenPisteForGC(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetTokenPisteForGC", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetTokenPisteForGCResponse")]
    System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1> GetTokenPisteForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/IsKarnottAuthorizationCodeRequired", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/IsKarnottAuthorizationCodeRequiredResponse")]
    Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1 IsKarnottAuthorizationCodeRequired(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/IsKarnottAuthorizationCodeRequired", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/IsKarnottAuthorizationCodeRequiredResponse")]
    System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1> IsKarnottAuthorizationCodeRequiredAsync(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetKarnottAccessToken", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetKarnottAccessTokenResponse")]
    Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1 GetKarnottAccessToken(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerDataServiceV1/GetKarnottAccessToken", ReplyAction="http://tempuri.org/ICustomerDataServiceV1/GetKarnottAccessTokenResponse")]
    System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1> GetKarnottAccessTokenAsync(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request);
}
namespace Lanlavik.CFGIP.General.Tiers {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ITiersMainteneurService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITiersMainteneurServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TiersMainteneur> DonnerTiersMainteneur(string codeApplication, string versionApplication, string clientId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="checkVatPortType")]
    public interface checkVatPortTypeDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        checkVatResponse checkVat(checkVatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        checkVatApproxResponse checkVatApprox(checkVatApproxRequest request);
    }
}
