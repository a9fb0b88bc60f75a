/*
 * Client-side adapter over the TortaliaLive file exchange WCF contract: the constructor hands
 * endpoint configuration to ServiceProxyBase, and each of the three methods calls BeforeCall,
 * forwards its arguments to InnerInterface inside a retry loop driven by OnExceptionCall and the
 * retry count, and calls AfterCall in a finally block.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.ServiceModel.Security;
using System.Collections.Generic;
using System.Dynamic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
	/// <summary>
	/// Exposes IEchangeurFichierPlateformeTortaliaLiveService and forwards each call to the
	/// WCF-facing contract through InnerInterface. OnExceptionCall decides whether a failed call is
	/// retried.
	/// </summary>
	public class EchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF>, IEchangeurFichierPlateformeTortaliaLiveService, IServiceBase
	{
		/// <summary>
		/// The endpoint name and WCF configuration file are passed to the base unchanged.
		/// </summary>
		public EchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ResultatInitialisationDossier>> Recevoir(System.Collections.Generic.List<System.String> tokens)
		{
		    BeforeCall("Recevoir");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // The token list is sent as one argument; on retry the same list is sent
                        // again, and a null or empty list is not checked here.
                        return ((ProxyBase<IEchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF>)this).InnerInterface.Recevoir(tokens);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						// A false answer from OnExceptionCall rethrows with throw;, keeping the
						// original stack trace; AfterCall still runs in the finally below.
						throw;
					}
				}
			}
			finally
			{
                AfterCall("Recevoir");
			}
		}
		/// <summary>
		/// Returns the domain id wrapped in BusinessResult&lt;Int32&gt;; the token string is
		/// forwarded without checking.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Int32> LireDomaineToken(System.String token)
		{
		    BeforeCall("LireDomaineToken");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        return ((ProxyBase<IEchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF>)this).InnerInterface.LireDomaineToken(token);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("LireDomaineToken");
			}
		}
		/// <summary>
		/// Returns the same BusinessResult&lt;List&lt;ResultatInitialisationDossier&gt;&gt; type as
		/// Recevoir, but takes domaineId instead of a token list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ResultatInitialisationDossier>> RecevoirDossiersPourUnDomaine(Int32 domaineId)
		{
		    BeforeCall("RecevoirDossiersPourUnDomaine");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        return ((ProxyBase<IEchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF>)this).InnerInterface.RecevoirDossiersPourUnDomaine(domaineId);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("RecevoirDossiersPourUnDomaine");
			}
		}
	}
}
