/*
 * Server-side stub that implements the WCF-facing ICommentaireStreamingServiceDynamic_ForWCF
 * contract by forwarding each call to an ICommentaireStreamingService, which
 * StandardServiceStubBase holds as InnerInterface; this is the mirror of the DynamicProxy adapter.
 * All four methods pass their parameter object through, return the inner result unchanged and
 * share the BeforeCall, retry and AfterCall frame keyed by the method name.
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
	/// ICommentaireStreamingService
	/// </summary>
	[ServiceContractExtension]
	public  class CommentaireStreamingService_Adapter : StandardServiceStubBase<ICommentaireStreamingService>, ICommentaireStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// ChargerCommentaire
		/// </summary>
		public virtual StreamResponse ChargerCommentaire(CommentaireStreamParameters unCommentaireStreamParameters)
		{
			BeforeCall("ChargerCommentaire");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						return (InnerInterface.ChargerCommentaire(unCommentaireStreamParameters));
					}
					catch (Exception t_ex)
					{
						// The bare throw keeps the original stack trace, so the caller sees where
						// the inner call failed.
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

						// The list variant takes CommentaireListeStreamParameters but otherwise
						// follows the same forwarding path as ChargerCommentaire.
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

						// A result returned from InnerInterface ends the loop at once; a null
						// result is returned like any other.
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

						// No checks are added here; the parameter object reaches InnerInterface
						// exactly as received.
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
				// AfterCall gets the same name string that BeforeCall got, and it runs even when
				// the exception is rethrown.
				AfterCall("EnregistrerCommentaire");
			}
		}
	}

} // Lanlavik.CFGIP.Common.StreamingSQL
