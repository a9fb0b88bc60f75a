/*
 * Forwards Actualiser with its download flag and authentication result to the inner
 * implementation, retrying while OnExceptionCall allows it and running AfterCall in finally once
 * the loop has ended or the exception has escaped.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
	/// <summary>
	/// Interface de service d'ElreNexManagerService
	/// </summary>
	public class ElreNexManagerService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IElreNexManagerService>, IElreNexManagerServiceDynamic_ForWCF
	{
		/// <summary>
		/// Actualiser l'integration d'une ecriture
		/// </summary>
		/// <param name="estDownloadEnable">Permission de download</param>
		public virtual void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult)
		{
			base.BeforeCall("Actualiser");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						this.InnerInterface.Actualiser(estDownloadEnable, authenticateResult);
						// Ends the loop after the first successful call, since the void method has
						// no return to leave it.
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
				base.AfterCall("Actualiser");
			}
		}
	}
}
