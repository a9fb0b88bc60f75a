/*
 * Implements IResellerService by forwarding to InnerInterface, which comes from ServiceProxyBase
 * parameterised with the WCF contract IResellerServiceDynamic_ForWCF. The forwarded call is
 * wrapped in the same sequence as the channel proxies: one BeforeCall, a retry loop governed by
 * OnExceptionCall, and AfterCall in a finally block.
 */
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Reseller;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.ServiceModel;
using Lanlavik.EInvoicing.Contracts;

namespace Lanlavik.EInvoicing.Contracts.Reseller
{
   public class ResellerServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.EInvoicing.Contracts.Reseller.IResellerServiceDynamic_ForWCF>, Lanlavik.EInvoicing.Contracts.Reseller.IResellerService
   {
   	/// <summary>
   	/// The endpoint configuration name and the configuration file path are only handed on to the
   	/// base class.
   	/// </summary>
   	public ResellerServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
   	{
   	}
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
                        // Unlike the SingleChannelProxyBase proxies, no parameter objects are
                        // built: the DTO goes straight to the contract method. Any exception it
                        // throws is passed to OnExceptionCall with the current retry count.
                        Lanlavik.Data.BusinessResult<System.Guid> __ret = (Lanlavik.Data.BusinessResult<System.Guid>) InnerInterface.CreerResellersEtUser(postResellerAndUserDto);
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
