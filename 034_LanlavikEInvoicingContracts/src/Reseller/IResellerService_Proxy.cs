/*
 * Client proxy for IResellerService with a single operation. CreerResellersEtUser wraps its DTO in
 * a SingleChannelCallParameter, sends it through the inherited CallMethod and casts the reply to
 * BusinessResult<Guid>. The call sits between one BeforeCall and a finally-guarded AfterCall and
 * is retried for as long as OnExceptionCall returns true.
 */
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Reseller;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;

namespace Lanlavik.EInvoicing.Contracts.Reseller
{
   public class IResellerService_Proxy : SingleChannelProxyBase, Lanlavik.EInvoicing.Contracts.Reseller.IResellerService
   {
		public IResellerService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Synchronous. The PostResellerAndUserDto goes as one parameter, and a failure that
		/// OnExceptionCall declines is rethrown unchanged to the caller.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> CreerResellersEtUser(Lanlavik.EInvoicing.Entities.Reseller.PostResellerAndUserDto postResellerAndUserDto)
		{
		   this.BeforeCall("CreerResellersEtUser");
			int callRetryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param  = new Lanlavik.ServiceModel.SingleChannelCallParameter(postResellerAndUserDto, typeof(Lanlavik.EInvoicing.Entities.Reseller.PostResellerAndUserDto));
						Lanlavik.Data.BusinessResult<System.Guid> __ret = (Lanlavik.Data.BusinessResult<System.Guid>) this.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Reseller.IResellerService), "CreerResellersEtUser", param);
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
				this.AfterCall("CreerResellersEtUser");
			}
       }
	}
}
