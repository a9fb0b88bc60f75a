/*
 * Three wrappers around a single EnvoyerMail operation that takes a
 * ResultatPublicationTortaliaLive and a sequence of recipient strings and returns a
 * BusinessResult. One adapter presents the service interface over a configured _ForWCF channel,
 * the other presents the _ForWCF contract over a service instance, and the proxy sends the call
 * over a single channel. Each wrapper passes the arguments on unchanged, brackets the work with
 * BeforeCall and AfterCall, and repeats failed attempts while OnExceptionCall allows it.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
	/// <summary>
	/// Exposes IEnvoyeurMailPublicationTortaLiaService over a channel typed as
	/// IEnvoyeurMailPublicationTortaLiaServiceDynamic_ForWCF, built from the endpoint and WCF
	/// configuration names.
	/// </summary>
	public class EnvoyeurMailPublicationTortaLiaServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEnvoyeurMailPublicationTortaLiaServiceDynamic_ForWCF>, IEnvoyeurMailPublicationTortaLiaService, IServiceBase
	{
		public EnvoyeurMailPublicationTortaLiaServiceDynamic_ForWCF_Adapter(
			string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
			base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region IEnvoyeurMailPublicationTortaLiaService Members

		/// <summary>
		/// Forwards both arguments unchanged; the recipient sequence is handed on as the same
		/// IEnumerable object, not enumerated here.
		/// </summary>
		public virtual BusinessResult EnvoyerMail(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive, IEnumerable<string> listeDestinataire)
		{
			const string MethodName = "EnvoyerMail";
			BeforeCall(MethodName);
			// Counts failures already retried and is handed to OnExceptionCall, starting at 0. Two
			// accepted failures make the third attempt run with the count at 2.
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnvoyerMail(resultatPublicationTortaliaLive, listeDestinataire);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Called once after the last attempt, so BeforeCall and AfterCall stay paired on
				// both success and failure.
				AfterCall(MethodName);
			}
		}

		#endregion
	}

	/// <summary>
	/// Implements the _ForWCF contract by forwarding to the
	/// IEnvoyeurMailPublicationTortaLiaService held by the stub base.
	/// </summary>
	public class EnvoyeurMailPublicationTortaLiaService_Adapter : StandardServiceStubBase<IEnvoyeurMailPublicationTortaLiaService>, IEnvoyeurMailPublicationTortaLiaServiceDynamic_ForWCF
	{
		#region IEnvoyeurMailPublicationTortaLiaService Members

		public virtual BusinessResult EnvoyerMail(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive, IEnumerable<string> listeDestinataire)
		{
			// The name here and the one in AfterCall are separate literals and must stay
			// identical.
			BeforeCall("EnvoyerMail");
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnvoyerMail(resultatPublicationTortaliaLive, listeDestinataire);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
						}
						else
						{
							// Rethrows the caught exception with its stack once OnExceptionCall
							// declines a retry.
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EnvoyerMail");
			}
		}

		#endregion
	}

	/// <summary>
	/// Sends EnvoyerMail over the caller's single channel, identifying the operation to CallMethod
	/// by the interface type and a name string.
	/// </summary>
	public class IEnvoyeurMailPublicationTortaLiaService_Proxy : SingleChannelProxyBase, IEnvoyeurMailPublicationTortaLiaService, IServiceBase
	{
		public IEnvoyeurMailPublicationTortaLiaService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#region IEnvoyeurMailPublicationTortaLiaService Members

		public virtual BusinessResult EnvoyerMail(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive, IEnumerable<string> listeDestinataire)
		{
			const string MethodName = "EnvoyerMail";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						var resultatPublicationTortaliaLiveParameter = new SingleChannelCallParameter(resultatPublicationTortaliaLive, typeof(ResultatPublicationTortaliaLive), SingleChannelCallParameterModifier.None);
						// The declared type IEnumerable<string> is given separately because the
						// object passed may be an array, a list or null, and its runtime type
						// alone would not match the contract.
						var listeDestinataireParameter = new SingleChannelCallParameter(listeDestinataire, typeof(IEnumerable<string>), SingleChannelCallParameterModifier.None);
						// The cast is inside the try, so an unexpected result type is handled by
						// the same retry decision as a channel failure.
						return (BusinessResult)CallMethod(typeof(IEnvoyeurMailPublicationTortaLiaService), MethodName, resultatPublicationTortaliaLiveParameter, listeDestinataireParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once after the final attempt, whether it returned or threw.
				AfterCall(MethodName);
			}
		}

		#endregion
	}
}
