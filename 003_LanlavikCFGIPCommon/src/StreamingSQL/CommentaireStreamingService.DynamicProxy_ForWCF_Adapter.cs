/*
 * Client-side adapter that lets callers use ICommentaireStreamingService while the calls go to the
 * WCF-facing ICommentaireStreamingServiceDynamic_ForWCF contract, which ServiceProxyBase holds as
 * InnerInterface. Each of the four methods passes its parameter object through unchanged and
 * returns the inner result as is. Every method wraps the call in BeforeCall and AfterCall with its
 * own name and repeats it while OnExceptionCall returns true.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL
{
	using System;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.ConstrainedExecution;
	using System.Security;
	using System.Security.Permissions;
	using System.ServiceModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Streaming;
	using Lanlavik.ServiceModel.Description;
	using Lanlavik.Data;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	/// <summary>
	/// ICommentaireStreamingServiceDynamic_ForWCF_Adapter
	/// </summary>
	public  class CommentaireStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICommentaireStreamingServiceDynamic_ForWCF>, ICommentaireStreamingService
	{
		/// <summary>
		/// Constructeur du proxy
		/// </summary>
		public CommentaireStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// ChargerCommentaire
		/// </summary>
		public virtual StreamResponse ChargerCommentaire(CommentaireStreamParameters unCommentaireStreamParameters)
		{
			// Only BeforeCall comes before the retry loop, so it runs once even when the call is
			// tried several times.
			BeforeCall("ChargerCommentaire");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						// The StreamResponse is returned as soon as the inner call returns. An
						// error that surfaces later, while the caller uses the response, happens
						// outside this method and is not retried.
						return (InnerInterface.ChargerCommentaire(unCommentaireStreamParameters));
					}
					catch (Exception t_ex)
					{
						// On the first failure tryCount is 0. If OnExceptionCall returns true,
						// tryCount becomes 1 and the inner call runs again; when OnExceptionCall
						// later returns false, the current exception is rethrown and AfterCall
						// runs in the finally as the method exits.
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerCommentaire");
			}
		}

		/// <summary>
		/// ChargerListeCommentaire
		/// </summary>
		public virtual StreamResponse ChargerListeCommentaire(CommentaireListeStreamParameters unCommentaireStreamParameters)
		{
			BeforeCall("ChargerListeCommentaire");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						return (InnerInterface.ChargerListeCommentaire(unCommentaireStreamParameters));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCommentaire");
			}
		}

		/// <summary>
		/// SupprimerCommentaire
		/// </summary>
		public virtual ResponseBase SupprimerCommentaire(CommentaireStreamParameters unCommentaireStreamParameters)
		{
			BeforeCall("SupprimerCommentaire");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						// Whatever the ResponseBase holds is passed back untouched; only a thrown
						// exception leads to OnExceptionCall.
						return (InnerInterface.SupprimerCommentaire(unCommentaireStreamParameters));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerCommentaire");
			}
		}

		/// <summary>
		/// EnregistrerCommentaire
		/// </summary>
		public virtual ResponseBase EnregistrerCommentaire(CommentaireStreamParameters unCommentaireStreamParameters)
		{
			BeforeCall("EnregistrerCommentaire");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						return (InnerInterface.EnregistrerCommentaire(unCommentaireStreamParameters));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerCommentaire");
			}
		}

	}

} // Lanlavik.CFGIP.Common.StreamingSQL
