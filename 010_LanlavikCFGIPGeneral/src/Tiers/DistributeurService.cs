using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Implémentation du service de gestion des métiers, dérivé de IDistributeurService
	/// </summary>
	public class DistributeurService_Adapter : StandardServiceStubBase<IDistributeurService>, IDistributeurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Distributeur en fonction de clientId & CodeApplication
		/// </summary>
		/// <param name="codeApplication">Le code application</param>
		/// <param name="clientId">Le client utilisant le code application</param>
		public virtual BusinessResult<Distributeur> DonnerDistributeur(string codeApplication, string clientId)
		{
		    // This server-side adapter forwards to the IDistributeurService held in
		    // InnerInterface. It places one BeforeCall/AfterCall pair around the whole call and
		    // retries each failure that the handler accepts.
		    BeforeCall("DonnerDistributeur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                // codeApplication and clientId are forwarded as given, including null or
		                // empty values.
		                return InnerInterface.DonnerDistributeur(codeApplication, clientId);
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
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
		        AfterCall("DonnerDistributeur");
		    }
		}
	}



	#region SecondTouch implement - Services which can be wrapped by WCF

	#region SecondTouch implement - Dynamic implementations

	/// <summary>
	/// Client "dynamique" pour le service DistributeurService
	/// </summary>
	public class DistributeurServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDistributeurServiceDynamic_ForWCF>, IDistributeurService
	{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public DistributeurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#endregion

		/// <summary>
		/// Distributeur en fonction de clientId & CodeApplication
		/// </summary>
		/// <param name="codeApplication">Le code application</param>
		/// <param name="clientId">Le client utilisant le code application</param>
		public virtual BusinessResult<Distributeur> DonnerDistributeur(string codeApplication, string clientId)
		{
		    // This is the client-side counterpart. It wraps the IDistributeurServiceDynamic_ForWCF
		    // contract, built from the endpoint configuration, and exposes IDistributeurService.
		    BeforeCall("DonnerDistributeur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                return InnerInterface.DonnerDistributeur(codeApplication, clientId);
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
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
		        AfterCall("DonnerDistributeur");
		    }
		}
	}
	#endregion

	#region SecondTouch implement - Client

	/// <summary>
	/// Client pour le service DistributeurService
	/// </summary>
	/// <remarks></remarks>
	public class IDistributeurService_Proxy : SingleChannelProxyBase, IDistributeurService
{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <remarks></remarks>
		public IDistributeurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#endregion

		/// <summary>
		/// Distributeur en fonction de clientId & CodeApplication
		/// </summary>
		/// <param name="codeApplication">Le code application</param>
		/// <param name="clientId">Le client utilisant le code application</param>
		public virtual BusinessResult<Distributeur> DonnerDistributeur(string codeApplication, string clientId)
		{
		    // The call is dispatched by interface type and method name, so the name must match
		    // IDistributeurService.DonnerDistributeur.
		    BeforeCall("DonnerDistributeur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(codeApplication, typeof(string), SingleChannelCallParameterModifier.In);
		                var param1 = new SingleChannelCallParameter(clientId, typeof(string), SingleChannelCallParameterModifier.In);
		                // The parameters are positional, application code first and then client
		                // id. Both are strings, so swapping param0 and param1 would still compile.
		                return (BusinessResult<Distributeur>)CallMethod(typeof(IDistributeurService), "DonnerDistributeur", param0, param1);
		            }
		            catch (System.Exception e)
		            {
		                // Retrying stops only when OnExceptionCall returns false, and then the
		                // last exception is rethrown.
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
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
		        AfterCall("DonnerDistributeur");
		    }
		}
	}
	#endregion

	#endregion
}
