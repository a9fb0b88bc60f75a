/*
 * Implements IContactServiceDynamic_ForWCF by forwarding each contact operation to InnerInterface,
 * the IContactService held by StandardServiceStubBase, so it serves the opposite direction from
 * the dynamic WCF adapter. Each operation calls BeforeCall, retries the forwarded call while
 * OnExceptionCall allows it, and calls AfterCall in a finally block whatever the outcome.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
using System;


/// <summary>
/// With no constructor declared, C# supplies a default one that calls the parameterless constructor
/// of StandardServiceStubBase.
/// </summary>
public class ContactService_Adapter: Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IContactService>, IContactServiceDynamic_ForWCF
{
// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<ContactTiers > LireContact ( System.Guid tiersId,  System.Guid personnePhysiqueTiersId ) 
{
		BeforeCall("LireContact");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					return (Lanlavik.Data.BusinessResult<ContactTiers >) InnerInterface.LireContact(tiersId, personnePhysiqueTiersId);
				}
				catch (Exception ex)
				{
					// nbRetry counts retries already made, so the first failure reports 0; a true
					// result loops to call InnerInterface again with the same arguments.
					if (OnExceptionCall(ex,nbRetry))
					{
						nbRetry++;
					}
					else
					{
						// throw; rethrows the caught exception with its original stack trace.
						throw;
					}
				}
			}
		}
		finally
		{
			AfterCall("LireContact");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContactTiers >> LireContacts (  System.Guid tiersId ) 
{
		BeforeCall("LireContacts");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContactTiers >>) InnerInterface.LireContacts(tiersId);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("LireContacts");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult EnregistrerContact (
ContactTiers 
contactTiers
) 
{
		BeforeCall("EnregistrerContact");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					return (Lanlavik.Data.BusinessResult) InnerInterface.EnregistrerContact(contactTiers);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			// Runs after the last attempt, so it follows any retries exactly once.
			AfterCall("EnregistrerContact");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult SupprimerContact ( System.Guid tiersId,  System.Guid personnePhysiqueTiersId ) 
{
		BeforeCall("SupprimerContact");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					return (Lanlavik.Data.BusinessResult) InnerInterface.SupprimerContact(tiersId, personnePhysiqueTiersId);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("SupprimerContact");
		}
}


}

}
