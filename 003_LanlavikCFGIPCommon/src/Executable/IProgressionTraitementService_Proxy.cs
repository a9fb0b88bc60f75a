/*
 * Client-side proxy that turns each IProgressionTraitementService call into a CallMethod request
 * on a single channel. Each request is identified by the interface type, the operation name as a
 * string and an array of typed parameters. Every method follows the same order: BeforeCall once,
 * one or more attempts inside a loop, then AfterCall once in a finally block, whether the call
 * returns or throws. A failed attempt goes to OnExceptionCall with the number of retries already
 * made, and its boolean answer alone decides whether the loop sends the request again or rethrows.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.Executable;

namespace Lanlavik.CFGIP.Common.Executable
{
public class IProgressionTraitementService_Proxy : SingleChannelProxyBase, IProgressionTraitementService
{
public IProgressionTraitementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
{
}
/// <summary>
/// Appel du service distant : EnregistrerProgressionTraitement
/// </summary>
/// <param name="progressionTraitement">Donnee metier du type ProgressionTraitement</param>
public virtual global::Lanlavik.Data.BusinessResult EnregistrerProgressionTraitement(global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement progressionTraitement)
{
	BeforeCall("EnregistrerProgressionTraitement");
	// Counts the retries already made, so the first failure reaches OnExceptionCall with 0. After
	// two failures and then a success, it has been called with 0 and then 1.
	Int32 __numTry = 0;
	try
	{
		while (true)
		{
			try
			{
				// The parameter is rebuilt on every pass of the loop, so each retry wraps the same
				// argument reference, null included, since nothing here checks it.
				SingleChannelCallParameter param0 = new SingleChannelCallParameter(progressionTraitement, typeof(global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement),  0);
				// The cast sits inside the try, so a reply of another type raises
				// InvalidCastException and goes through the same retry decision as a channel
				// failure.
				global::Lanlavik.Data.BusinessResult returnValue = (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IProgressionTraitementService), "EnregistrerProgressionTraitement", new SingleChannelCallParameter[] { param0 });
				return returnValue;

			}
			catch (Exception ex)
			{
				// True means try again with the counter raised; false makes the bare throw rethrow
				// the original exception with its stack trace.
				if (OnExceptionCall(ex, __numTry))
		{
			__numTry++;
			continue;
		}
		else
			throw;
			}
		}
	}
	finally
	{
		AfterCall("EnregistrerProgressionTraitement");
	}
}
/// <summary>
/// Appel du service distant : SupprimerProgressionTraitement
/// </summary>
/// <param name="progressionTraitementId">Donnee metier du type uniqueidentifier</param>
public virtual global::Lanlavik.Data.BusinessResult SupprimerProgressionTraitement(System.Guid progressionTraitementId)
{
	BeforeCall("SupprimerProgressionTraitement");
	Int32 __numTry = 0;
	try
	{
		while (true)
		{
			try
			{
				SingleChannelCallParameter param0 = new SingleChannelCallParameter(progressionTraitementId, typeof(System.Guid),  0);
				global::Lanlavik.Data.BusinessResult returnValue = (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IProgressionTraitementService), "SupprimerProgressionTraitement", new SingleChannelCallParameter[] { param0 });
				return returnValue;

			}
			catch (Exception ex)
			{
				if (OnExceptionCall(ex, __numTry))
		{
			__numTry++;
			continue;
		}
		else
			throw;
			}
		}
	}
	finally
	{
		AfterCall("SupprimerProgressionTraitement");
	}
}
/// <summary>
/// Appel du service distant : LireProgressionTraitement
/// </summary>
/// <param name="progressionTraitementId">Donnee metier du type uniqueidentifier</param>
public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> LireProgressionTraitement(System.Guid progressionTraitementId)
{
	BeforeCall("LireProgressionTraitement");
	Int32 __numTry = 0;
	try
	{
		while (true)
		{
			try
			{
				SingleChannelCallParameter param0 = new SingleChannelCallParameter(progressionTraitementId, typeof(System.Guid),  0);
				global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> returnValue = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement>)CallMethod(typeof(IProgressionTraitementService), "LireProgressionTraitement", new SingleChannelCallParameter[] { param0 });
				return returnValue;

			}
			catch (Exception ex)
			{
				if (OnExceptionCall(ex, __numTry))
		{
			__numTry++;
			continue;
		}
		else
			throw;
			}
		}
	}
	finally
	{
		AfterCall("LireProgressionTraitement");
	}
}
}
}
