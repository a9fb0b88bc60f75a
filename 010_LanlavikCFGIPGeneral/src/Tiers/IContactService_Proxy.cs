/*
 * Implements IContactService by describing each operation as a method name plus typed parameters
 * and passing it to CallMethod from SingleChannelProxyBase. The returned object is then cast to
 * the declared result type. Each operation is bracketed by BeforeCall and AfterCall. Failures go
 * to OnExceptionCall, which decides whether the whole call, parameter building included, is
 * attempted again.
 */
namespace Lanlavik.CFGIP.General.Tiers{
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
   // Objet interfacé

public class IContactService_Proxy : SingleChannelProxyBase, IContactService {

	/// <summary>
	/// The caller, service provider and client context go unchanged to SingleChannelProxyBase.
	/// </summary>
	public IContactService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
			base(caller, serviceProvider, clientContext) {
	}

   


public virtual Lanlavik.Data.BusinessResult<ContactTiers > LireContact (System.Guid tiersId,System.Guid personnePhysiqueTiersId) 
{
    this.BeforeCall("LireContact");

	try
	{
		var nbRetry= 0;
		while(true)
		{
			try
			{
				// Parameters are built inside the try, so each retry creates fresh wrappers around
				// the same values; each wrapper pairs the value with its declared type and
				// SingleChannelCallParameterModifier.None.
				SingleChannelCallParameter _tiersId = new SingleChannelCallParameter(tiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
				SingleChannelCallParameter _personnePhysiqueTiersId = new SingleChannelCallParameter(personnePhysiqueTiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

				// The method is identified by typeof(IContactService) and the name string, so the
				// string must match an IContactService member and the array must follow its
				// parameter order: tiersId, then personnePhysiqueTiersId.
				return (Lanlavik.Data.BusinessResult<ContactTiers >) this.CallMethod(typeof(IContactService), "LireContact", new SingleChannelCallParameter[] { _tiersId, _personnePhysiqueTiersId } );
			}
			catch (Exception ex)
			{
				if(this.OnExceptionCall(ex, nbRetry) )
				{
					nbRetry++;
				}
				else
				{
					// throw; rethrows with the original stack trace once OnExceptionCall returns
					// false.
					throw;
				}
			}
		}
	}
	finally
	{
		this.AfterCall("LireContact");
	}
}


public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContactTiers >> LireContacts (System.Guid tiersId) 
{
    this.BeforeCall("LireContacts");

	try
	{
		var nbRetry= 0;
		while(true)
		{
			try
			{
				SingleChannelCallParameter _tiersId = new SingleChannelCallParameter(tiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

				// A one-element array carries the single tiersId parameter.
				return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContactTiers >>) this.CallMethod(typeof(IContactService), "LireContacts", new SingleChannelCallParameter[] { _tiersId } );
			}
			catch (Exception ex)
			{
				if(this.OnExceptionCall(ex, nbRetry) )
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


public virtual Lanlavik.Data.BusinessResult EnregistrerContact (ContactTiers contactTiers) 
{
    this.BeforeCall("EnregistrerContact");

	try
	{
		var nbRetry= 0;
		while(true)
		{
			try
			{
				// The declared type is given as typeof(ContactTiers) rather than read from the
				// value.
				SingleChannelCallParameter _contactTiers = new SingleChannelCallParameter(contactTiers, typeof(ContactTiers), SingleChannelCallParameterModifier.None);

				return (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IContactService), "EnregistrerContact", new SingleChannelCallParameter[] { _contactTiers } );
			}
			catch (Exception ex)
			{
				if(this.OnExceptionCall(ex, nbRetry) )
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


public virtual Lanlavik.Data.BusinessResult SupprimerContact (System.Guid tiersId,System.Guid personnePhysiqueTiersId) 
{
    this.BeforeCall("SupprimerContact");

	try
	{
		var nbRetry= 0;
		while(true)
		{
			try
			{
				SingleChannelCallParameter _tiersId = new SingleChannelCallParameter(tiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
				SingleChannelCallParameter _personnePhysiqueTiersId = new SingleChannelCallParameter(personnePhysiqueTiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

				// Same two-parameter shape and order as LireContact, sent under the
				// SupprimerContact name.
				return (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IContactService), "SupprimerContact", new SingleChannelCallParameter[] { _tiersId, _personnePhysiqueTiersId } );
			}
			catch (Exception ex)
			{
				if(this.OnExceptionCall(ex, nbRetry) )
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
		// Runs once per call, after the final attempt.
		this.AfterCall("SupprimerContact");
	}
}

	}
}
