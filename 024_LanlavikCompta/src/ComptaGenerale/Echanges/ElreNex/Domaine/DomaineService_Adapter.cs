namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
	/// <summary>
	/// Interface de service du DomaineService
	/// </summary>
	public class DomaineService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDomaineService>, IDomaineServiceDynamic_ForWCF
	{
		/// <summary>
		/// Crée une nouveau domaine.
		/// </summary>
		/// <param name="infosDomaine">Informations du domaine à créer.</param>
		/// <param name="rapportId">Id du rapport à utiliser.</param>
		public virtual Lanlavik.Data.BusinessResult CreerDomaine(InfosDomaine infosDomaine, System.Guid rapportId)
		{
			base.BeforeCall("CreerDomaine");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// Returning from inside the try still runs the finally, so AfterCall
						// follows every successful return.
						return this.InnerInterface.CreerDomaine(infosDomaine, rapportId);
					}
					catch(System.Exception exception)
					{
						// A retry sends the same infosDomaine and rapportId again.
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
						}
						else
						{
							// Once the handler declines a retry, the caller receives the caught
							// exception unchanged and no BusinessResult.
							throw;
						}
					}
				}
			}
			finally
			{
				base.AfterCall("CreerDomaine");
			}
		}

		/// <summary>
		/// Service de récupération des infos domaine ElreNex.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<InfosDomaine> ObtenirInfosDomaine()
		{
			base.BeforeCall("ObtenirInfosDomaine");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.ObtenirInfosDomaine();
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
				base.AfterCall("ObtenirInfosDomaine");
			}
		}
	}
}
