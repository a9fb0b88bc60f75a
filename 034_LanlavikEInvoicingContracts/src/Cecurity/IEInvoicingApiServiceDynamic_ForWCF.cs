using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.Entities.Cecurity.User;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Domain;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
    /// <summary>
    /// Interface permetant d'utiliser l'api Einvoicing
    /// </summary>
    [ServiceContract(Name = "IEInvoicingApiService")]
    [StandardFaults]
    public interface IEInvoicingApiServiceDynamic_ForWCF
    {
        /// <summary>
        /// ObtenirCustomerId
        /// </summary>
        [OperationContract]
        BusinessResult<Guid> ObtenirCustomerId(string siretEntreprise);

        /// <summary>
        /// ExisteCustomerCecurity
        /// </summary>
        [OperationContract]
        Task<BusinessResult<Guid>> ExisteCustomerCecurity(string siretEntreprise);

        /// <summary>
        /// ObtenirIdResellerPourCustomer
        /// </summary>
        [OperationContract]
        Task<BusinessResult<Guid>> ObtenirIdResellerPourCustomer(string clientId);

        /// <summary>
        /// ObtenirUserParEmail
        /// </summary>
        [OperationContract]
        Task<BusinessResult<GetUserDto>> ObtenirUserParEmail(string email, string codeUtilisateur);

        /// <summary>
        /// ObtenirSubscriptionPourCustomer
        /// </summary>
        [OperationContract]
        Task<BusinessResult<GetSubscriptionDto[]>> ObtenirSubscriptionPourCustomer(Guid customerId, string siret);

        /// <summary>
        /// CreerCustomerCecurity
        /// </summary>
        [OperationContract]
        Task<BusinessResult<Guid>> CreerCustomerCecurity(string siretEntreprise, Guid resellerId, string nomEntreprise);

        /// <summary>
        /// CreerUserPourCustomer
        /// </summary>
        [OperationContract]
        Task<BusinessResult<Guid>> CreerUserPourCustomer(Guid customerId, User user);

        /// <summary>
        /// CreerSubscriptionPourCustomer
        /// </summary>
        [OperationContract]
        Task<BusinessResult<Guid>> CreerSubscriptionPourCustomer(Guid customerId, ParametreCreationSubscription parametreCreationSubscription);

        /// <summary>
        /// AjouterUtilisateurSurAbonnement
        /// </summary>
        [OperationContract]
        Task<BusinessResult> AjouterUtilisateurSurAbonnement(Guid subscriptionId, Guid userId, string invoiceType);

        /// <summary>
        /// AjouterUtilisateurSurAbonnementAvecRoleAdministrateur
        /// </summary>
        [OperationContract]
        Task<BusinessResult> AjouterUtilisateurSurAbonnementAvecRoleAdministrateur(Guid subscriptionId, Guid userId, string invoiceType);

        /// <summary>
        /// ActiverUtilisateurs
        /// </summary>
        [OperationContract]
        Task<BusinessResult> ActiverUtilisateurs(List<Guid> users);

        /// <summary>
        /// AjouterModifierInformationChorusPro
        /// </summary>
        [OperationContract]
        Task<BusinessResult> AjouterModifierInformationChorusPro(Guid subscriptionId, ConnecteurChorusPro connecteurChorusPro);

        /// <summary>
        /// ModifierSupprimerAccountingProviderSurAbonnement
        /// </summary>
        [OperationContract]
        Task<BusinessResult> ModifierSupprimerAccountingProviderSurAbonnement(Guid subscriptionId, AccountingProvider accountingProvider);

        /// <summary>
        /// ChargerUtilisateursSurAbonnement
        /// </summary>
        [OperationContract]
        Task<BusinessResult<GetSubscriptionUsersDto[]>> ChargerUtilisateursSurAbonnement(string subscriptionId, string typeAbonnement);

        /// <summary>
        /// DetacherUtilisateurAbonnement
        /// </summary>
        [OperationContract]
        Task<BusinessResult> DetacherUtilisateurAbonnement(string subscriptionId, string userId);
    }
}
