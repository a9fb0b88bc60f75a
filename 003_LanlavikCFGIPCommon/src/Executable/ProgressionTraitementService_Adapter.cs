/*
 * Stub that exposes an IProgressionTraitementService implementation through
 * IProgressionTraitementServiceDynamic_ForWCF by forwarding each call to InnerInterface from
 * StandardServiceStubBase. Every forwarded call is wrapped in the same BeforeCall, retry loop and
 * AfterCall order as the client proxy, so a failure thrown by the inner implementation is retried
 * whenever OnExceptionCall returns true.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.Common.Executable;

namespace Lanlavik.CFGIP.Common.Executable
{
  
public class ProgressionTraitementService_Adapter : StandardServiceStubBase<IProgressionTraitementService>, IProgressionTraitementServiceDynamic_ForWCF
{
public virtual global::Lanlavik.Data.BusinessResult EnregistrerProgressionTraitement(global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement progressionTraitement)
{
	BeforeCall("EnregistrerProgressionTraitement");
	Int32 __numTry = 0;
	try
	{
		while (true)
		{
			try
			{
				// The argument and the result are passed through unchanged, with no copy or check
				// in between.
				global::Lanlavik.Data.BusinessResult returnValue = InnerInterface.EnregistrerProgressionTraitement(progressionTraitement);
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
		// Runs once per call, after the last attempt, even when the final exception is rethrown.
		AfterCall("EnregistrerProgressionTraitement");
	}
}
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
				global::Lanlavik.Data.BusinessResult returnValue = InnerInterface.SupprimerProgressionTraitement(progressionTraitementId);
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
public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> LireProgressionTraitement(System.Guid progressionTraitementId)
{
	BeforeCall("LireProgressionTraitement");
	// The counter is local to each invocation, so concurrent calls do not share retry counts.
	Int32 __numTry = 0;
	try
	{
		while (true)
		{
			try
			{
				global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> returnValue = InnerInterface.LireProgressionTraitement(progressionTraitementId);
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
