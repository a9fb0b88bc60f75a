/*
 * Exposes the file-publication settings service through a single-channel proxy. It can load one
 * setting by code, load the full list, or save a batch of added, modified and deleted settings in
 * one call. Each method wraps its arguments in typed call parameters, has the base class invoke
 * the operation named by a string on IParamPublicationFichierService, and casts the returned
 * object to the expected result type. BeforeCall and AfterCall bracket each call once, however
 * many attempts OnExceptionCall allows.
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
public class IParamPublicationFichierService_Proxy : SingleChannelProxyBase, IParamPublicationFichierService
{

	public IParamPublicationFichierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
	: base(caller, serviceProvider, clientContext)
	{}
	
/// <summary>
/// <para>Chargement de l&#39;objet.</para>
/// </summary>
	public virtual BusinessResult<ParamPublicationFichier> ChargerParamPublicationFichier(string code)
	{
		// The type is given explicitly as string, so the parameter keeps its declared type even
		// when code is null.
		var param0 = new SingleChannelCallParameter(code, typeof(string));

		BeforeCall("ChargerParamPublicationFichier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult<ParamPublicationFichier> __ret = (BusinessResult<ParamPublicationFichier>)CallMethod(typeof(IParamPublicationFichierService), "ChargerParamPublicationFichier", 
								param0);
					return __ret;
				}
				catch (Exception exception)
				{
					// Example: the first two attempts fail and OnExceptionCall returns true for
					// retries 0 and 1. The third attempt then runs with retries at 2. A false
					// answer at any point rethrows the current exception.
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
	
/// <summary>
/// <para>Chargement d&#39;une liste de param maintenance</para>
/// </summary>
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
					BusinessResult<List<ParamPublicationFichier>> __ret = (BusinessResult<List<ParamPublicationFichier>>)CallMethod(typeof(IParamPublicationFichierService), "ChargerListeParamPublicationFichier");
					return __ret;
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
			AfterCall("ChargerListeParamPublicationFichier");
		}
	}
	
/// <summary>
/// <para>Service appelé par les widgets d&#39;édition recherche avancée.</para>
/// </summary>
	public virtual BusinessResult EnregistrerListeParamPublicationFichier(List<ParamPublicationFichier> elementsAjoutes, List<ParamPublicationFichier> elementsModifies, List<ParamPublicationFichier> elementsSupprimes)
	{
		// The lists are passed in the order added, modified, deleted. All three carry the same
		// declared type, so swapping two of them would pass unnoticed by any type check.
		var param0 = new SingleChannelCallParameter(elementsAjoutes, typeof(List<ParamPublicationFichier>));
		var param1 = new SingleChannelCallParameter(elementsModifies, typeof(List<ParamPublicationFichier>));
		var param2 = new SingleChannelCallParameter(elementsSupprimes, typeof(List<ParamPublicationFichier>));

		BeforeCall("EnregistrerListeParamPublicationFichier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult __ret = (BusinessResult)CallMethod(typeof(IParamPublicationFichierService), "EnregistrerListeParamPublicationFichier", 
								param0, param1, param2);
					return __ret;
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
			// AfterCall runs here even when the exception is rethrown. It runs once per call, not
			// once per attempt.
			AfterCall("EnregistrerListeParamPublicationFichier");
		}
	}
	
}

}
