namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
	/// <summary>
	/// Interface de service du ElreNexIntegrationDEXService
	/// </summary>
	public class ElreNexIntegrationDEXService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IElreNexIntegrationDEXService>, IElreNexIntegrationDEXServiceDynamic_ForWCF
	{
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
						// A retry resubmits the same idTraitementTransaction, dossier and
						// cheminFichierDex, so every attempt carries the same transaction id.
						return this.InnerInterface.IntegrerFichierDEX(idTraitementTransaction, dossier, cheminFichierDex);
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
						}
						else
						{
							// Once retries are refused, the caller receives the last exception and
							// no BusinessResult.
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
