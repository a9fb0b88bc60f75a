/*
 * Mirror of the client-side adapter, exposing IResellerServiceDynamic_ForWCF on top of
 * StandardServiceStubBase typed on IResellerService. Each incoming call is forwarded to
 * InnerInterface inside the BeforeCall, retry and AfterCall wrapper.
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
   public class ResellerService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.EInvoicing.Contracts.Reseller.IResellerService>, Lanlavik.EInvoicing.Contracts.Reseller.IResellerServiceDynamic_ForWCF
   {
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
                        // The DTO is passed through untouched and the BusinessResult<Guid> comes
                        // back as is. A thrown exception is retried only while OnExceptionCall
                        // returns true.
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
