namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
	/// <summary>
	/// Interface du proxy du service client IElreNexIntegrationDEXService
	/// </summary>
	public class IElreNexIntegrationDEXService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IElreNexIntegrationDEXService
	{
		/// <summary>
		/// Constructeur interne pour le proxy.
		/// </summary>
		/// <param name="caller">Le caller client d'appel des services</param>
		/// <param name="serviceProvider">Le provider du service</param>
		/// <param name="clientContext">Le context pour le service</param>
		public IElreNexIntegrationDEXService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
			// Ne rien faire
		}

		/// <summary>
		/// Intégrer un fichier dex dans un dossier ElreNex par un webservice
		/// </summary>
		/// <param name="idTraitementTransaction">Identifiant unique de la transaction en cours de traitement</param>
		/// <param name="dossier">dossier de comptabilité</param>
		/// <param name="cheminFichierDex">chemin complet du fichier DEX</param>
		public virtual Lanlavik.Data.BusinessResult<ElreNexRetourIntegrationDEX> IntegrerFichierDEX(System.Guid idTraitementTransaction, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, string cheminFichierDex)
		{
			base.BeforeCall("IntegrerFichierDEX");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// The three entries follow the order of the IntegrerFichierDEX parameters:
						// transaction id, dossier, then file path.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idTraitementTransaction, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A null path still goes out declared as string.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(cheminFichierDex, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The cast is inside the try, so a result of another type raises an
						// exception that is handled like a failed call.
						return (Lanlavik.Data.BusinessResult<ElreNexRetourIntegrationDEX>)this.CallMethod(typeof(IElreNexIntegrationDEXService), "IntegrerFichierDEX", parameter1, parameter2, parameter3);
					}
					catch(System.Exception exception)
					{
						// Every failure gets the same decision, including one raised while
						// building the parameters or casting the result. nbRetry counts the
						// retries already made.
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
				base.AfterCall("IntegrerFichierDEX");
			}
		}
	}
}
