/*
 * Holds two WCF contracts. IAuditeurClientService loads and sends lists of Audite, wrapped in
 * BusinessResult. wsAuditeurSoapV12 is a SOAP 1.2 client contract in which each remote operation
 * appears twice, once synchronous and once Task-returning, and both members of a pair share one
 * SOAP action. WCF therefore treats each pair as a single operation, and a caller may use either
 * form against the same endpoint. Every call in that second contract takes one request object and
 * returns one response object.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    /// <summary>IAuditeurClientService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IAuditeurClientService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IAuditeurClientServiceDynamic_ForWCF
    {

        /// <summary>ChargerDonneesAuditeur</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>> ChargerDonneesAuditeur(bool estIndiv);
        /// <summary>EnvoyerDonneesAuditeur</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnvoyerDonneesAuditeur(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite> lstAudite);
    }
    /// <summary>wsAuditeurSoapV12</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Name="wsAuditeurSoapV12")]
    public interface wsAuditeurSoapV12Dynamic_ForWCF
    {

        /// <summary>
        /// The synchronous call sends its request under the AuditeInsert SOAP action.
        /// XmlSerializerFormat makes WCF use XmlSerializer instead of DataContractSerializer for
        /// this operation. ReplyAction "*" accepts a reply whatever action it carries.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuditeInsert", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertResponse AuditeInsert(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertRequest request);

        /// <summary>
        /// This is the awaitable twin of AuditeInsert. Because it uses the same Action, WCF maps it
        /// to the same operation, so changing one Action without the other splits the pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuditeInsert", ReplyAction="*")]
        global::System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertResponse> AuditeInsertAsync(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeInsertRequest request);

        /// <summary>
        /// This synchronous call takes a single request object and returns its response. It also
        /// uses XmlSerializer and accepts a reply with any action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurPourUnCodeUnProduitEtSesClients", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsResponse GetAuditeurPourUnCodeUnProduitEtSesClients(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request);

        /// <summary>
        /// This is the Task form of the call above. It shares that call's Action and so targets the
        /// same remote operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurPourUnCodeUnProduitEtSesClients", ReplyAction="*")]
        global::System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request);

        /// <summary>
        /// This call fetches the folder for an auditor. It is synchronous and uses XmlSerializer.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurRecupereDossier", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierResponse GetAuditeurRecupereDossier(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierRequest request);

        /// <summary>
        /// This is the async counterpart of GetAuditeurRecupereDossier. The shared Action keeps
        /// both members bound to one operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuditeurRecupereDossier", ReplyAction="*")]
        global::System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierResponse> GetAuditeurRecupereDossierAsync(Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.GetAuditeurRecupereDossierRequest request);
    }
}
