/*
 * WCF service contract for users on the external e-invoicing account, built around a customer Guid
 * and a platform User: creating them, looking them up by customer or by email, and managing their
 * membership on purchase and sales subscriptions. Each operation wraps its outcome in a
 * BusinessResult, and only ObtenirCecurityUser returns a Task.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
    /// <summary>
    /// Contrat du service CecurityUserService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICecurityUserService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Guid> CreerUserPourCustomer(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user);

        [OperationContract]
        System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirCecurityUser(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto> ObtenirCecurityUserParEmail(string email);

        /// <summary>
        /// Takes the purchase and the sales subscription identifiers together and answers with one
        /// combined result for both.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity> ObtenirUtilisateursAbonnements(string abonnementAchatId, string abonnementVenteId);

        [OperationContract]
        Lanlavik.Data.BusinessResult AttacherUtilisateurAbonnement(System.Guid abonnementId, System.Guid utilisateurCecurityId, string typeAbonnement);

        /// <summary>
        /// Both identifiers arrive as strings here, while AttacherUtilisateurAbonnement takes Guid
        /// values.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult DetacherUtilisateurAbonnement(string abonnementId, string utilisateurCecurityId);
    }
}
