using System;
using System.Collections.ObjectModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel.Cartography;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.ServiceModel.ApplicationDirectory
{
	/// <summary>
	/// Proxy client de l'annuaire des applications : chaque opération appelle le service distant au travers du canal WCF
	/// du contrat, et passe par les tentatives du <see cref="ServiceProvider"/>.
	/// </summary>
	public class ApplicationDirectoryServiceV1Proxy : ServiceProxyBase<IApplicationDirectoryServiceV1>, IApplicationDirectoryServiceV1
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du point de terminaison configuré</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF, null pour la configuration de l'application</param>
		/// <param name="context">Contexte client transmis avec les appels</param>
		/// <param name="serviceProvider">Fournisseur de services qui a créé le proxy</param>
		public ApplicationDirectoryServiceV1Proxy(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <inheritdoc />
		public virtual SimpleBusinessResult<Collection<ServiceHostApplicationInfosV1>> GetRegisteredServiceHostApplications(string applicationName)
		{
			return Appeler("GetRegisteredServiceHostApplications", service => service.GetRegisteredServiceHostApplications(applicationName));
		}

		/// <inheritdoc />
		public virtual SimpleBusinessResult<CartographyV1> GetFullCartography()
		{
			return Appeler("GetFullCartography", service => service.GetFullCartography());
		}

		private TResult Appeler<TResult>(string methodName, Func<IApplicationDirectoryServiceV1, TResult> operation)
		{
			BeforeCall(methodName);
			try
			{
				int numTry = 0;
				while (true)
				{
					try
					{
						return operation(InnerInterface);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, numTry))
						{
							numTry++;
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
				AfterCall(methodName);
			}
		}
	}
}
