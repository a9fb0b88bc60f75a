namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TypeProtection {
        
        /// <remarks/>
        protection2007,
        
        /// <remarks/>
        protection2013,

        /// <remarks/>
        Sur,

        /// <remarks/>
        NonSur,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute()]
    public interface wsAuditeurSoapV12
    {    
        // CODEGEN: Generating message contract since element name AuditeInsert from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuditeInsert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertResponse AuditeInsert(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertRequest request);

        // CODEGEN: Generating message contract since element name AuditeInsert from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuditeInsert", ReplyAction="*")]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertResponse> AuditeInsertAsync(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertRequest request);
        
        // CODEGEN: Generating message contract since element name GetAuditeurPourUnCodeUnProduitEtSesClients from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurPourUnCodeUnProduitEtSesClients", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsResponse GetAuditeurPourUnCodeUnProduitEtSesClients(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request);
        
        // CODEGEN: Generating message contract since element name GetAuditeurPourUnCodeUnProduitEtSesClients from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurPourUnCodeUnProduitEtSesClients", ReplyAction="*")]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request);
        
        // CODEGEN: Generating message contract since element name GetAuditeurRecupereDossier from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurRecupereDossier", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierResponse GetAuditeurRecupereDossier(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierRequest request);
        
        // CODEGEN: Generating message contract since element name GetAuditeurRecupereDossier from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurRecupereDossier", ReplyAction="*")]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierResponse> GetAuditeurRecupereDossierAsync(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierRequest request);
    }
}
