using System.Threading.Tasks;

using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Cecurity;
using Lanlavik.EInvoicing.Entities.Cecurity.User;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.ServiceModel;
using Lanlavik.EInvoicing.Contracts.Cecurity;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
   [System.ServiceModel.ServiceContractAttribute(Name="ICecurityUserService")]
   [Lanlavik.ServiceModel.StandardFaults()]
   public interface ICecurityUserServiceDynamic_ForWCF
	{
		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Guid> CreerUserPourCustomer(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user);

		 [System.ServiceModel.OperationContractAttribute()]
		System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirCecurityUser(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user);

		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto> ObtenirCecurityUserParEmail(string email);

		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity> ObtenirUtilisateursAbonnements(string abonnementAchatId, string abonnementVenteId);

		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AttacherUtilisateurAbonnement(System.Guid abonnementId, System.Guid utilisateurCecurityId, string typeAbonnement);

		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult DetacherUtilisateurAbonnement(string abonnementId, string utilisateurCecurityId);
	}
}
