/*
 * Lets callers use IContactService while the work goes through InnerInterface, the
 * IContactServiceDynamic_ForWCF channel held by ServiceProxyBase. Each result is cast back to the
 * declared return type. Every operation follows the same sequence: BeforeCall with its name, then
 * a loop that retries the forwarded call while OnExceptionCall returns true, then AfterCall in a
 * finally block.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
using System;


public class ContactServiceDynamic_ForWCF_Adapter  : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase< IContactServiceDynamic_ForWCF>  , IContactService
{


/// <summary>
/// All four arguments go unchanged to ServiceProxyBase; the class keeps no fields of its own.
/// </summary>
public ContactServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
		base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
{
}

//Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<ContactTiers > LireContact ( System.Guid tiersId,  System.Guid personnePhysiqueTiersId ) 
{
    // BeforeCall sits outside the try, so if it throws, AfterCall is skipped; its name string must
    // match the one given to AfterCall.
    this.BeforeCall("LireContact");

	try
	{
		var nbRetry= 0;
		// The loop has no limit of its own and ends only on a return or a rethrow; with two
		// failures, OnExceptionCall sees 0 then 1, and the third attempt runs.
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult<ContactTiers >) InnerInterface.LireContact(tiersId, personnePhysiqueTiersId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
				}
				else
				{
					throw;
				}
			}
		}
	}
	finally
	{
		// Runs once per call, after the return or the final rethrow.
		this.AfterCall("LireContact");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContactTiers >> LireContacts (  System.Guid tiersId ) 
{
    this.BeforeCall("LireContacts");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContactTiers >>) InnerInterface.LireContacts(tiersId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
				}
				else
				{
					throw;
				}
			}
		}
	}
	finally
	{
		this.AfterCall("LireContacts");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult EnregistrerContact (
ContactTiers 
contactTiers
) 
{
    this.BeforeCall("EnregistrerContact");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult) InnerInterface.EnregistrerContact(contactTiers);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
				}
				else
				{
					throw;
				}
			}
		}
	}
	finally
	{
		this.AfterCall("EnregistrerContact");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult SupprimerContact ( System.Guid tiersId,  System.Guid personnePhysiqueTiersId ) 
{
    this.BeforeCall("SupprimerContact");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult) InnerInterface.SupprimerContact(tiersId, personnePhysiqueTiersId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
				}
				else
				{
					throw;
				}
			}
		}
	}
	finally
	{
		this.AfterCall("SupprimerContact");
	}
}


}

}
