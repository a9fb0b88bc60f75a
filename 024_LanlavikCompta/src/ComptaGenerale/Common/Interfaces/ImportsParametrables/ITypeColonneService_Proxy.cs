/*
 * Exposes the column-type service through a single-channel proxy. Each method wraps its arguments
 * as typed call parameters, has the base class invoke the ITypeColonneService operation named by a
 * string, and casts the returned object to the expected BusinessResult. BeforeCall and AfterCall
 * bracket each call once, and OnExceptionCall decides whether a failed attempt is tried again.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables
{
public class ITypeColonneService_Proxy : SingleChannelProxyBase, ITypeColonneService
{

	public ITypeColonneService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
	: base(caller, serviceProvider, clientContext)
	{}
	
/// <summary>
/// <para>Cette opération permet de récupérer une liste de type de colonne.</para>
/// </summary>
	public virtual BusinessResult<List<TypeCol>> ChargerListeTypeColonne()
	{
		BeforeCall("ChargerListeTypeColonne");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// The cast is inside the try, so a result of an unexpected type throws an
					// exception that also goes through the retry decision.
					BusinessResult<List<TypeCol>> __ret = (BusinessResult<List<TypeCol>>)CallMethod(typeof(ITypeColonneService), "ChargerListeTypeColonne");
					return __ret;
				}
				catch (Exception exception)
				{
					// retries holds the number of attempts already repeated, so the first failure
					// passes 0. The loop ends only by returning or rethrowing.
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
			AfterCall("ChargerListeTypeColonne");
		}
	}
	
/// <summary>
/// <para>Charger le type de colonne représenté par ses identifiants complets.</para>
/// </summary>
	public virtual BusinessResult<TypeCol> ChargerTypeColonne(int typeInterfaceId, int typeColonneId)
	{
		// Both parameters are built once before the loop, so every retry sends the same two
		// values, each tagged with int as its declared type.
		var param0 = new SingleChannelCallParameter(typeInterfaceId, typeof(int));
		var param1 = new SingleChannelCallParameter(typeColonneId, typeof(int));

		BeforeCall("ChargerTypeColonne");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult<TypeCol> __ret = (BusinessResult<TypeCol>)CallMethod(typeof(ITypeColonneService), "ChargerTypeColonne", 
								param0, param1);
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
			AfterCall("ChargerTypeColonne");
		}
	}
	
}

}
