namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
	/// <summary>
	/// Interface du proxy du service client IElreNexManagerService
	/// </summary>
	public class IElreNexManagerService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IElreNexManagerService
	{
		/// <summary>
		/// Constructeur interne pour le proxy.
		/// </summary>
		/// <param name="caller">Le caller client d'appel des services</param>
		/// <param name="serviceProvider">Le provider du service</param>
		/// <param name="clientContext">Le context pour le service</param>
		public IElreNexManagerService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
			// Ne rien faire
		}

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
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDownloadEnable, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The parameter is declared with its full AuthenticationResult type, so it
						// matches the Actualiser signature even when the value is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(authenticateResult, typeof(Lanlavik.Progiciel.Data.Domain.AuthenticationResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Any value returned by CallMethod is discarded because Actualiser is
						// void. The loop ends at the break below.
						this.CallMethod(typeof(IElreNexManagerService), "Actualiser", parameter1, parameter2);
						break;
					}
					catch(System.Exception exception)
					{
						// On a retry, the same authenticateResult instance is sent again.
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
