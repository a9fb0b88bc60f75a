/*
 * Connects callers to IEchangeurFichierPlateformeTortaliaLiveService in two ways. A static adapter
 * serves the _ForWCF contract by forwarding to an in-process implementation, and a dynamic proxy
 * sends each call through a SingleChannelCaller by method name. Both cover the same three
 * operations: Recevoir over a token list, LireDomaineToken over one token, and
 * RecevoirDossiersPourUnDomaine over a domain id. Both wrap each operation in BeforeCall, a retry
 * loop governed by OnExceptionCall, and an AfterCall in finally.
 */
#region Utilisation

using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
	#region Partie Statique

	/// <summary>
	/// Exposes IEchangeurFichierPlateformeTortaliaLiveService under its _ForWCF contract. Each
	/// method forwards to InnerInterface unchanged and only adds the call hooks and retries.
	/// </summary>
	public class EchangeurFichierPlateformeTortaliaLiveService_Adapter : StandardServiceStubBase<IEchangeurFichierPlateformeTortaliaLiveService>, IEchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF
	{


		#region Méthodes Publiques

		/// <summary>
		/// The same tokens list reference is passed on every attempt, so any change an earlier
		/// in-process attempt made to the list is what the next attempt receives.
		/// </summary>
		public virtual BusinessResult<List<ResultatInitialisationDossier>> Recevoir(List<string> tokens)
		{
			BeforeCall("Recevoir");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.Recevoir(tokens);
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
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
		/// The BusinessResult&lt;int&gt; that InnerInterface builds is returned as is; this adapter
		/// neither reads nor checks the domain value.
		/// </summary>
		public virtual BusinessResult<int> LireDomaineToken(string token)
		{
			BeforeCall("LireDomaineToken");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.LireDomaineToken(token);
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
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
		/// domaineId is an int passed by value, so every retry sends the same number no matter what
		/// a failed attempt did.
		/// </summary>
		public virtual BusinessResult<List<ResultatInitialisationDossier>> RecevoirDossiersPourUnDomaine(int domaineId)
		{
			BeforeCall("RecevoirDossiersPourUnDomaine");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.RecevoirDossiersPourUnDomaine(domaineId);
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("RecevoirDossiersPourUnDomaine");
			}
		}

		#endregion


	}

	#endregion

	#region Partie Dynamique

	/// <summary>
	/// Dynamic client for the same contract. It holds no typed channel and resolves each operation
	/// through CallMethod on the SingleChannelCaller given to the constructor, together with the
	/// service provider and the client context.
	/// </summary>
	public class IEchangeurFichierPlateformeTortaliaLiveService_Proxy : SingleChannelProxyBase, IEchangeurFichierPlateformeTortaliaLiveService, IServiceBase
	{
		#region Constructeurs - Destructeur
		public IEchangeurFichierPlateformeTortaliaLiveService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{

		}
		#endregion

		#region Méthodes publiques

		public virtual BusinessResult<List<ResultatInitialisationDossier>> Recevoir(List<string> tokens)
		{
			BeforeCall("Recevoir");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// List<string> is given explicitly as the declared parameter type, which
						// is the parameter type of Recevoir on the interface.
						SingleChannelCallParameter tokensParameter = new SingleChannelCallParameter(tokens, typeof(List<string>), SingleChannelCallParameterModifier.None);

						// The operation name string and the parameter array identify the call. A
						// returned object of another type makes the cast throw inside the try, so
						// OnExceptionCall also handles cast failures.
						return (BusinessResult<List<ResultatInitialisationDossier>>)CallMethod(typeof(IEchangeurFichierPlateformeTortaliaLiveService), "Recevoir", new SingleChannelCallParameter[] { tokensParameter });
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("Recevoir");
			}
		}

		public virtual BusinessResult<int> LireDomaineToken(string token)
		{
			BeforeCall("LireDomaineToken");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter tokenParameter = new SingleChannelCallParameter(token, typeof(string), SingleChannelCallParameterModifier.None);

						// The result is cast to BusinessResult<int>. A null return stays null,
						// while an object of a different type throws and enters the retry
						// decision.
						return (BusinessResult<int>)CallMethod(typeof(IEchangeurFichierPlateformeTortaliaLiveService), "LireDomaineToken", new SingleChannelCallParameter[] { tokenParameter });
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("LireDomaineToken");
			}
		}

		public virtual BusinessResult<List<ResultatInitialisationDossier>> RecevoirDossiersPourUnDomaine(int domaineId)
		{
			BeforeCall("RecevoirDossiersPourUnDomaine");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The parameter is rebuilt on every pass of the loop, so a retry never
						// reuses a parameter object from a failed attempt.
						SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

						return (BusinessResult<List<ResultatInitialisationDossier>>)CallMethod(typeof(IEchangeurFichierPlateformeTortaliaLiveService), "RecevoirDossiersPourUnDomaine", new SingleChannelCallParameter[] { domaineIdParameter });
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs even when OnExceptionCall stops the retries and the exception leaves the
				// method.
				AfterCall("RecevoirDossiersPourUnDomaine");
			}
		}

		#endregion
	}

	#endregion

}
