/*
 * Client-side proxy for the e-invoicing API contract. Each method wraps its arguments in
 * SingleChannelCallParameter objects, passes them with the contract type and the operation name to
 * the inherited CallMethod, and casts the returned object to the method's declared result type.
 * All fifteen operations share the same wrapper: one BeforeCall with the operation name, then a
 * retry loop whose continuation is decided by the inherited OnExceptionCall, then AfterCall in a
 * finally block. Only ObtenirCustomerId returns a plain BusinessResult; every other method returns
 * the Task that CallMethod produced. The proxy holds no fields; the caller, service provider and
 * client context are handed to the base class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.EInvoicing.Entities.Cecurity;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using Lanlavik.EInvoicing.Entities.Cecurity.User;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
   /// <summary>
   /// Implements IEInvoicingApiService on SingleChannelProxyBase, so any code written against the
   /// interface can receive this proxy. Every member is virtual, so a subclass can override one
   /// operation and keep the rest.
   /// </summary>
   public class IEInvoicingApiService_Proxy : SingleChannelProxyBase, Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService
   {
		/// <summary>
		/// Passes the caller, service provider and client context unchanged to
		/// SingleChannelProxyBase and adds no state of its own.
		/// </summary>
		public IEInvoicingApiService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// The only synchronous operation in this class: CallMethod's result comes back as an
		/// object and is cast to BusinessResult&lt;Guid&gt; before it is returned.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirCustomerId(string siretEntreprise)
		{
		   // BeforeCall sits outside the loop, so it runs once per invocation however many retries
		   // follow. Its matching AfterCall is in the finally block.
		   this.BeforeCall("ObtenirCustomerId");
			// Counts failed attempts and is passed to OnExceptionCall. It is 0 for the first
			// failure, 1 for the second, and so on.
			int callRetryNumber = 0;
			try
			{
				// Repeats until CallMethod returns or OnExceptionCall declines a retry. The loop
				// has no cap of its own, so the number of attempts rests entirely on
				// OnExceptionCall.
				while (true)
				{
					try
					{
						// The parameter object is rebuilt on every attempt and pairs
						// siretEntreprise with its declared type, string.
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(siretEntreprise, typeof(string));
						// The contract type and the operation name identify the remote operation.
						// The cast sits inside the try, so a reply of an unexpected type raises
						// InvalidCastException, which then goes through OnExceptionCall like any
						// other failure.
						Lanlavik.Data.BusinessResult<System.Guid> __ret = (Lanlavik.Data.BusinessResult<System.Guid>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ObtenirCustomerId", param);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						// Every exception type reaches this handler, not only network errors.
						// Trace: on the first failure OnExceptionCall(ex, 0) is called; if it
						// returns true, the counter becomes 1 and the loop calls again. On a
						// second failure OnExceptionCall(ex, 1) is called; if it returns false,
						// throw; rethrows that second exception with its stack trace intact.
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				// Runs exactly once, whether the call returned or threw, and balances the single
				// BeforeCall above.
				this.AfterCall("ObtenirCustomerId");
			}
       }

		/// <summary>
		/// Returns the Task produced by CallMethod. The retry loop only sees exceptions thrown
		/// while CallMethod builds that task; a fault that surfaces when the task is awaited
		/// reaches the caller without passing through OnExceptionCall.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<System.Guid>> ExisteCustomerCecurity(string siretEntreprise)
		{
		   // The finally block below runs as soon as the Task object is returned, so AfterCall can
		   // run before the remote work has finished.
		   this.BeforeCall("ExisteCustomerCecurity");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(siretEntreprise, typeof(string));
						// The cast is to the Task type itself, not to its result, so nothing here
						// waits on the operation.
						Task<Lanlavik.Data.BusinessResult<System.Guid>> __ret = (Task<Lanlavik.Data.BusinessResult<System.Guid>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ExisteCustomerCecurity", param);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ExisteCustomerCecurity");
			}
       }

		/// <summary>
		/// Same asynchronous pattern with one string argument. clientId is sent with
		/// typeof(string).
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<System.Guid>> ObtenirIdResellerPourCustomer(string clientId)
		{
		   this.BeforeCall("ObtenirIdResellerPourCustomer");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(clientId, typeof(string));
						Task<Lanlavik.Data.BusinessResult<System.Guid>> __ret = (Task<Lanlavik.Data.BusinessResult<System.Guid>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ObtenirIdResellerPourCustomer", param);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirIdResellerPourCustomer");
			}
       }

		/// <summary>
		/// Sends two string arguments, and the returned task yields a GetUserDto wrapped in
		/// BusinessResult.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirUserParEmail(string email, string codeUtilisateur)
		{
		   this.BeforeCall("ObtenirUserParEmail");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(email, typeof(string));
						// The second argument gets its own parameter object. Both objects are
						// passed to CallMethod in the same order as the method signature, email
						// then codeUtilisateur.
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeUtilisateur, typeof(string));
						Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> __ret = (Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ObtenirUserParEmail", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirUserParEmail");
			}
       }

		/// <summary>
		/// Mixes argument types: customerId is tagged typeof(Guid) and siret typeof(string). The
		/// task's result is an array of GetSubscriptionDto inside a BusinessResult.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionDto[]>> ObtenirSubscriptionPourCustomer(System.Guid customerId, string siret)
		{
		   this.BeforeCall("ObtenirSubscriptionPourCustomer");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(customerId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(siret, typeof(string));
						Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionDto[]>> __ret = (Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionDto[]>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ObtenirSubscriptionPourCustomer", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirSubscriptionPourCustomer");
			}
       }

		/// <summary>
		/// Three arguments are sent in signature order: siretEntreprise, resellerId and
		/// nomEntreprise. The Guid in the result is whatever the remote operation puts into the
		/// BusinessResult.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerCustomerCecurity(string siretEntreprise, System.Guid resellerId, string nomEntreprise)
		{
		   this.BeforeCall("CreerCustomerCecurity");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(siretEntreprise, typeof(string));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(resellerId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_2  = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomEntreprise, typeof(string));
						Task<Lanlavik.Data.BusinessResult<System.Guid>> __ret = (Task<Lanlavik.Data.BusinessResult<System.Guid>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "CreerCustomerCecurity", param, param_1, param_2);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CreerCustomerCecurity");
			}
       }

		/// <summary>
		/// The User domain object travels whole as a single parameter typed User, next to the
		/// customer Guid.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerUserPourCustomer(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user)
		{
		   this.BeforeCall("CreerUserPourCustomer");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(customerId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(user, typeof(Lanlavik.Progiciel.Data.Domain.User));
						Task<Lanlavik.Data.BusinessResult<System.Guid>> __ret = (Task<Lanlavik.Data.BusinessResult<System.Guid>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "CreerUserPourCustomer", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CreerUserPourCustomer");
			}
       }

		/// <summary>
		/// ParametreCreationSubscription is sent as one parameter rather than field by field, so
		/// adding fields to it does not change this method.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerSubscriptionPourCustomer(System.Guid customerId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ParametreCreationSubscription parametreCreationSubscription)
		{
		   this.BeforeCall("CreerSubscriptionPourCustomer");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(customerId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreCreationSubscription, typeof(Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ParametreCreationSubscription));
						Task<Lanlavik.Data.BusinessResult<System.Guid>> __ret = (Task<Lanlavik.Data.BusinessResult<System.Guid>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "CreerSubscriptionPourCustomer", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CreerSubscriptionPourCustomer");
			}
       }

		/// <summary>
		/// The task yields the non-generic BusinessResult, which carries no typed value.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult> AjouterUtilisateurSurAbonnement(System.Guid subscriptionId, System.Guid userId, string invoiceType)
		{
		   this.BeforeCall("AjouterUtilisateurSurAbonnement");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(subscriptionId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(userId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_2  = new Lanlavik.ServiceModel.SingleChannelCallParameter(invoiceType, typeof(string));
						Task<Lanlavik.Data.BusinessResult> __ret = (Task<Lanlavik.Data.BusinessResult>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "AjouterUtilisateurSurAbonnement", param, param_1, param_2);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterUtilisateurSurAbonnement");
			}
       }

		/// <summary>
		/// Same arguments and types as AjouterUtilisateurSurAbonnement. Only the operation name
		/// passed to BeforeCall, CallMethod and AfterCall differs, and that string is what tells
		/// the two remote operations apart.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult> AjouterUtilisateurSurAbonnementAvecRoleAdministrateur(System.Guid subscriptionId, System.Guid userId, string invoiceType)
		{
		   this.BeforeCall("AjouterUtilisateurSurAbonnementAvecRoleAdministrateur");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(subscriptionId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(userId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_2  = new Lanlavik.ServiceModel.SingleChannelCallParameter(invoiceType, typeof(string));
						Task<Lanlavik.Data.BusinessResult> __ret = (Task<Lanlavik.Data.BusinessResult>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "AjouterUtilisateurSurAbonnementAvecRoleAdministrateur", param, param_1, param_2);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterUtilisateurSurAbonnementAvecRoleAdministrateur");
			}
       }

		/// <summary>
		/// The whole List&lt;Guid&gt; is sent as one parameter typed List&lt;Guid&gt;, so there is
		/// one remote call for the whole list rather than one per user. An empty list still makes
		/// one call.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult> ActiverUtilisateurs(System.Collections.Generic.List<System.Guid> users)
		{
		   this.BeforeCall("ActiverUtilisateurs");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(users, typeof(System.Collections.Generic.List<System.Guid>));
						Task<Lanlavik.Data.BusinessResult> __ret = (Task<Lanlavik.Data.BusinessResult>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ActiverUtilisateurs", param);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ActiverUtilisateurs");
			}
       }

		/// <summary>
		/// The subscription Guid and the ConnecteurChorusPro object are sent as two parameters in
		/// that order.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult> AjouterModifierInformationChorusPro(System.Guid subscriptionId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ConnecteurChorusPro connecteurChorusPro)
		{
		   this.BeforeCall("AjouterModifierInformationChorusPro");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(subscriptionId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(connecteurChorusPro, typeof(Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ConnecteurChorusPro));
						Task<Lanlavik.Data.BusinessResult> __ret = (Task<Lanlavik.Data.BusinessResult>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "AjouterModifierInformationChorusPro", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterModifierInformationChorusPro");
			}
       }

		/// <summary>
		/// The AccountingProvider object is sent whole, typed as its own class, after the
		/// subscription Guid.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult> ModifierSupprimerAccountingProviderSurAbonnement(System.Guid subscriptionId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.AccountingProvider accountingProvider)
		{
		   this.BeforeCall("ModifierSupprimerAccountingProviderSurAbonnement");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(subscriptionId, typeof(System.Guid));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(accountingProvider, typeof(Lanlavik.EInvoicing.Entities.Cecurity.Subscription.AccountingProvider));
						Task<Lanlavik.Data.BusinessResult> __ret = (Task<Lanlavik.Data.BusinessResult>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ModifierSupprimerAccountingProviderSurAbonnement", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ModifierSupprimerAccountingProviderSurAbonnement");
			}
       }

		/// <summary>
		/// Both identifiers are strings here, while the subscription creation and user-attach
		/// methods above take Guids, so a caller holding a Guid must convert it.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto[]>> ChargerUtilisateursSurAbonnement(string subscriptionId, string typeAbonnement)
		{
		   this.BeforeCall("ChargerUtilisateursSurAbonnement");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(subscriptionId, typeof(string));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeAbonnement, typeof(string));
						// The task's result is an array of GetSubscriptionUsersDto inside a
						// BusinessResult.
						Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto[]>> __ret = (Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto[]>>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "ChargerUtilisateursSurAbonnement", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerUtilisateursSurAbonnement");
			}
       }

		/// <summary>
		/// Takes the subscription and user identifiers as strings and returns a task of the
		/// non-generic BusinessResult.
		/// </summary>
		public virtual Task<Lanlavik.Data.BusinessResult> DetacherUtilisateurAbonnement(string subscriptionId, string userId)
		{
		   this.BeforeCall("DetacherUtilisateurAbonnement");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(subscriptionId, typeof(string));
						Lanlavik.ServiceModel.SingleChannelCallParameter param_1  = new Lanlavik.ServiceModel.SingleChannelCallParameter(userId, typeof(string));
						Task<Lanlavik.Data.BusinessResult> __ret = (Task<Lanlavik.Data.BusinessResult>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService), "DetacherUtilisateurAbonnement", param, param_1);
						return __ret;
					}
					catch (System.Exception connectionException)
					{
						if (this.OnExceptionCall(connectionException, callRetryNumber))
							callRetryNumber++;
						else 
							throw;
					}
				}
			}
			finally
			{
				// Uses the same literal as BeforeCall and CallMethod, so the three calls report
				// one operation name.
				this.AfterCall("DetacherUtilisateurAbonnement");
			}
       }
	}
}
