/*
 * Implements IParametreService by forwarding each call to InnerInterface of
 * ServiceProxyBase<IParametreServiceDynamic_ForWCF>. The base constructor receives the endpoint
 * configuration name, the WCF configuration file, the client context and the service provider.
 * Each forward is wrapped in BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in
 * a finally block. The two hooks therefore bracket the whole call once, however many attempts are
 * made.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Domaine
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
 


	public class ParametreServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParametreServiceDynamic_ForWCF>, IParametreService, IServiceBase
	{
		#region Constructeurs

		//; Public :

		public ParametreServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

		#endregion Constructeurs



		#region Methodes

		// Public Instance :

		public virtual BusinessResult<Version> DonnerVersionBase(Int32 domaineId)
		{
			this.BeforeCall("DonnerVersionBase");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						return this.InnerInterface.DonnerVersionBase(domaineId);
					}
					catch (Exception error)
					{
						// For example, if the first attempt fails and OnExceptionCall(error, 0)
						// returns true, a second attempt runs. If that one fails and
						// OnExceptionCall(error, 1) returns false, the second exception is
						// rethrown and AfterCall still runs once.
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerVersionBase");
			}
		}

		public virtual BusinessResult<Boolean> DonnerParametreBaseCollaborative(Int32 domaineId)
		{
			this.BeforeCall("DonnerParametreBaseCollaborative");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						// The inner result is returned as it comes, without being inspected.
						return this.InnerInterface.DonnerParametreBaseCollaborative(domaineId);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerParametreBaseCollaborative");
			}
		}

		#endregion Methodes
	}
}
