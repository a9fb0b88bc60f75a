/*
 * Implements the WCF-shaped file-publication settings contract by forwarding each call to an inner
 * IParamPublicationFichierService held by StandardServiceStubBase. Each of the three methods
 * returns the inner result unchanged and wraps the call in the same scheme: BeforeCall, an attempt
 * loop governed by OnExceptionCall, and AfterCall in a finally.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
/// <summary>
/// Générateur de bouchon pour le service 'classe de service'.
/// </summary>
public class ParamPublicationFichierService_Adapter : StandardServiceStubBase<IParamPublicationFichierService>, IParamPublicationFichierServiceDynamic_ForWCF
{
	/// <summary>
	/// Returns whatever the inner service produces for code. The only added behaviour is the
	/// bracketing and retry logic.
	/// </summary>
	public virtual BusinessResult<ParamPublicationFichier> ChargerParamPublicationFichier(string code)
	{
		BeforeCall("ChargerParamPublicationFichier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult<ParamPublicationFichier> __resultat = InnerInterface.ChargerParamPublicationFichier(code);
					return __resultat;
				}
				catch (Exception exception)
				{
					if (OnExceptionCall(exception, retries))
					{
						retries++;
						continue;
					}

					throw;
				}
			}
		}
		finally
		{
			AfterCall("ChargerParamPublicationFichier");
		}
	}

	public virtual BusinessResult<List<ParamPublicationFichier>> ChargerListeParamPublicationFichier()
	{
		BeforeCall("ChargerListeParamPublicationFichier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult<List<ParamPublicationFichier>> __resultat = InnerInterface.ChargerListeParamPublicationFichier();
					return __resultat;
				}
				catch (Exception exception)
				{
					// The counter starts at 0 for the first failure and rises by one per approved
					// retry. Only OnExceptionCall limits the number of attempts.
					if (OnExceptionCall(exception, retries))
					{
						retries++;
						continue;
					}

					throw;
				}
			}
		}
		finally
		{
			AfterCall("ChargerListeParamPublicationFichier");
		}
	}

	/// <summary>
	/// The three lists are forwarded in their received order. A retry sends the same three list
	/// references again.
	/// </summary>
	public virtual BusinessResult EnregistrerListeParamPublicationFichier(List<ParamPublicationFichier> elementsAjoutes, List<ParamPublicationFichier> elementsModifies, List<ParamPublicationFichier> elementsSupprimes)
	{
		BeforeCall("EnregistrerListeParamPublicationFichier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult __resultat = InnerInterface.EnregistrerListeParamPublicationFichier(elementsAjoutes, elementsModifies, elementsSupprimes);
					return __resultat;
				}
				catch (Exception exception)
				{
					if (OnExceptionCall(exception, retries))
					{
						retries++;
						continue;
					}

					throw;
				}
			}
		}
		finally
		{
			// Runs once whether the call succeeded or the exception was rethrown.
			AfterCall("EnregistrerListeParamPublicationFichier");
		}
	}

}


}
