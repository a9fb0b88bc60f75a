/*
 * Implements the WCF-shaped publication contract by forwarding Publier, with its setting code and
 * user credentials, to an inner IPublicationFichierService. The call is bracketed by BeforeCall
 * and AfterCall, and retries are decided by OnExceptionCall.
 */
using System;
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
public class PublicationFichierService_Adapter : StandardServiceStubBase<IPublicationFichierService>, IPublicationFichierServiceDynamic_ForWCF
{
	public virtual BusinessResult Publier(string codeParametrage, string userLogin, string userCryptedPassword)
	{
		BeforeCall("Publier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult __resultat = InnerInterface.Publier(codeParametrage, userLogin, userCryptedPassword);
					return __resultat;
				}
				catch (Exception exception)
				{
					// On a false answer the exception is rethrown, and AfterCall still runs in the
					// finally.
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
			AfterCall("Publier");
		}
	}
}


}
