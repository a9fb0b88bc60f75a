/*
 * Presents the file-publication settings operations as IParamPublicationFichierService and
 * delegates each call to an inner object of the WCF-shaped contract, supplied through
 * ServiceProxyBase. ParamPublicationFichierService_Adapter implements that WCF-shaped contract
 * over IParamPublicationFichierService, so the types let either one wrap the other. Every method
 * follows the same pattern: BeforeCall once, attempts repeated while OnExceptionCall returns true,
 * and AfterCall once in the finally.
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
/// <para>Classe d'adaptation de l'interface IParamPublicationFichierService pour rendre la signature des
/// opérations compatibles avec WCF.
/// </para>
/// <para>On ne peut pas utiliser les types génériques. Cette classe doit être
/// considérée comme quasi automatiquement générée.
/// </para>
/// </summary>
public class ParamPublicationFichierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParamPublicationFichierServiceDynamic_ForWCF>, IParamPublicationFichierService
{
	/// <summary>
	/// All four arguments go straight to the base class. This class declares no state of its own.
	/// </summary>
	public ParamPublicationFichierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
/// <summary>
/// <para>Chargement de l&#39;objet.</para>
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
					// code is forwarded as received, including null or empty values. No check is
					// made here.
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
					BusinessResult<List<ParamPublicationFichier>> __resultat = InnerInterface.ChargerListeParamPublicationFichier();
					return __resultat;
				}
				catch (Exception exception)
				{
					// Example: after one failure OnExceptionCall sees 0. If it returns true, the
					// next failure passes 1. A false answer rethrows the exception that just
					// occurred.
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
		BeforeCall("EnregistrerListeParamPublicationFichier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// The three lists are passed unchanged and in the same order as received.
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
			// This runs after the final attempt, whether it returned or threw, so each BeforeCall
			// is matched by exactly one AfterCall.
			AfterCall("EnregistrerListeParamPublicationFichier");
		}
	}
}

}
