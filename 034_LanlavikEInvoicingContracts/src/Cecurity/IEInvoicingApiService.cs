/*
 * WCF service contract for the external e-invoicing API, covering customers found by SIRET, their
 * reseller, users, subscriptions and per-subscription connector settings. Except for
 * ObtenirCustomerId, which answers synchronously, every operation returns a Task, so WCF exposes
 * them through the task-based asynchronous pattern and callers await the BusinessResult. The Guids
 * returned by the customer and user creation calls are the inputs that the subscription and
 * membership operations take later.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Cecurity;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.Entities.Cecurity.User;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
    /// <summary>
    /// Contrat du service EInvoicingApiService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEInvoicingApiService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Guid> ObtenirCustomerId(string siretEntreprise);

        /// <summary>
        /// The answer comes back as a Guid inside the BusinessResult, not as a bool.
        /// </summary>
        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<System.Guid>> ExisteCustomerCecurity(string siretEntreprise);

        /// <summary>
        /// Takes the client id as a string, while the other customer operations take a Guid.
        /// </summary>
        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<System.Guid>> ObtenirIdResellerPourCustomer(string clientId);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirUserParEmail(string email, string codeUtilisateur);

        /// <summary>
        /// Takes the SIRET as well as the customer Guid and returns an array, so one customer can
        /// have several subscriptions.
        /// </summary>
        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionDto[]>> ObtenirSubscriptionPourCustomer(System.Guid customerId, string siret);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerCustomerCecurity(string siretEntreprise, System.Guid resellerId, string nomEntreprise);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerUserPourCustomer(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerSubscriptionPourCustomer(System.Guid customerId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ParametreCreationSubscription parametreCreationSubscription);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult> AjouterUtilisateurSurAbonnement(System.Guid subscriptionId, System.Guid userId, string invoiceType);

        /// <summary>
        /// Has the same parameters as AjouterUtilisateurSurAbonnement, so the administrator role is
        /// chosen by picking this operation rather than by an argument.
        /// </summary>
        [OperationContract]
        Task<Lanlavik.Data.BusinessResult> AjouterUtilisateurSurAbonnementAvecRoleAdministrateur(System.Guid subscriptionId, System.Guid userId, string invoiceType);

        /// <summary>
        /// Takes a whole list of user Guids in one call.
        /// </summary>
        [OperationContract]
        Task<Lanlavik.Data.BusinessResult> ActiverUtilisateurs(System.Collections.Generic.List<System.Guid> users);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult> AjouterModifierInformationChorusPro(System.Guid subscriptionId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ConnecteurChorusPro connecteurChorusPro);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult> ModifierSupprimerAccountingProviderSurAbonnement(System.Guid subscriptionId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.AccountingProvider accountingProvider);

        [OperationContract]
        Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto[]>> ChargerUtilisateursSurAbonnement(string subscriptionId, string typeAbonnement);

        /// <summary>
        /// Identifiers are strings here, while AjouterUtilisateurSurAbonnement takes Guid values.
        /// </summary>
        [OperationContract]
        Task<Lanlavik.Data.BusinessResult> DetacherUtilisateurAbonnement(string subscriptionId, string userId);
    }
}
