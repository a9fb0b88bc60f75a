namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
	/// <summary>
	/// Interface du proxy du service client IDomaineService
	/// </summary>
	public class IDomaineService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IDomaineService
	{
		/// <summary>
		/// Constructeur interne pour le proxy.
		/// </summary>
		/// <param name="caller">Le caller client d'appel des services</param>
		/// <param name="serviceProvider">Le provider du service</param>
		/// <param name="clientContext">Le context pour le service</param>
		public IDomaineService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
			// Ne rien faire
		}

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
						// Each typeof gives the declared parameter type, so a null infosDomaine
						// still goes out typed as InfosDomaine. The entries are in the order of
						// CreerDomaine(infosDomaine, rapportId).
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(infosDomaine, typeof(InfosDomaine), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The cast is inside the try. If the result is of another type, the
						// InvalidCastException reaches OnExceptionCall like a call failure and may
						// be retried.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDomaineService), "CreerDomaine", parameter1, parameter2);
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
						// This operation takes no arguments, so an empty parameter array is
						// passed.
						return (Lanlavik.Data.BusinessResult<InfosDomaine>)this.CallMethod(typeof(IDomaineService), "ObtenirInfosDomaine", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{});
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
