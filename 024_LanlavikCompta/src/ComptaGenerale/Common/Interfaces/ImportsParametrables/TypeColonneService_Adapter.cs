/*
 * Implements the WCF-shaped column-type contract by forwarding each call to an inner
 * ITypeColonneService held by the stub base class, and returns that result unchanged. Both methods
 * follow the same pattern: BeforeCall runs once, the call is repeated while OnExceptionCall
 * approves, and AfterCall runs once in the finally whether the call returned or threw.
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
/// <summary>
/// Générateur de bouchon pour le service 'classe de service'.
/// </summary>
public class TypeColonneService_Adapter : StandardServiceStubBase<ITypeColonneService>, ITypeColonneServiceDynamic_ForWCF
{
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
					BusinessResult<List<TypeCol>> __resultat = InnerInterface.ChargerListeTypeColonne();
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
			AfterCall("ChargerListeTypeColonne");
		}
	}

	public virtual BusinessResult<TypeCol> ChargerTypeColonne(int typeInterfaceId, int typeColonneId)
	{
		BeforeCall("ChargerTypeColonne");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// Both identifiers go to the inner service unchanged on every attempt.
					BusinessResult<TypeCol> __resultat = InnerInterface.ChargerTypeColonne(typeInterfaceId, typeColonneId);
					return __resultat;
				}
				catch (Exception exception)
				{
					// On a false answer, throw; rethrows, so the caller sees the original
					// exception and its stack trace.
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
