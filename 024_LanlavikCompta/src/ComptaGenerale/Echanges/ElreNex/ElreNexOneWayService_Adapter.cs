/*
 * Forwards the two publication calls of the one-way ElreNex service to the wrapped inner
 * implementation, bracketing each call with the base class's BeforeCall and AfterCall hooks.
 * Failures go to OnExceptionCall, whose answer decides between another attempt and rethrowing the
 * original exception.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
	/// <summary>
	/// Interface de service d'ElreNexOneWayService
	/// </summary>
	public class ElreNexOneWayService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IElreNexOneWayService>, IElreNexOneWayServiceDynamic_ForWCF
	{
		/// <summary>
		/// Envoyer le paramétrage d'ElreNex Dossier.
		/// </summary>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="oneWayProcessId">OneWayProcessId</param>
		/// <param name="elreNexPublicationParam">ElreNexPublicationParam</param>
		public virtual void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, ElreNexPublicationParam elreNexPublicationParam)
		{
			base.BeforeCall("EnvoyerParametrageDossierVersElreNex");
			try
			{
				int nbRetry = 0;
				// Loops until the inner call returns normally or OnExceptionCall declines; for
				// example, if it accepts the first two failures and the third attempt succeeds,
				// nbRetry goes 0, 1, 2 and the loop ends.
				while(true)
				{
					try
					{
						this.InnerInterface.EnvoyerParametrageDossierVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
						// The method returns void, so this break is the only normal exit; without
						// it a successful call would be sent again endlessly.
						break;
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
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
				// Sits in finally so it runs once per call, after all attempts, whether the call
				// succeeded or the exception was rethrown.
				base.AfterCall("EnvoyerParametrageDossierVersElreNex");
			}
		}

		/// <summary>
		/// Envoyer le paramétrage d'ElreNex Etalon.
		/// </summary>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="oneWayProcessId">OneWayProcessId</param>
		/// <param name="elreNexPublicationParam">ElreNexPublicationParam</param>
		public virtual void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, ElreNexPublicationParam elreNexPublicationParam)
		{
			base.BeforeCall("EnvoyerParametrageEtalonVersElreNex");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						this.InnerInterface.EnvoyerParametrageEtalonVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
						break;
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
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
				base.AfterCall("EnvoyerParametrageEtalonVersElreNex");
			}
		}
	}
}
