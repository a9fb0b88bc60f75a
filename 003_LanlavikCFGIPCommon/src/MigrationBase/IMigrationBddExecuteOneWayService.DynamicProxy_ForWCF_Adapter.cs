/*
 * Adapts the WCF-facing dynamic contract to IMigrationBddExecuteOneWayService. The class derives
 * from ServiceProxyBase over IMigrationBddExecuteOneWayServiceDynamic_ForWCF, and its one method
 * forwards the migration call, with its arguments unchanged, to InnerInterface. The call is framed
 * by BeforeCall and AfterCall with the method name. Failures go through OnExceptionCall, which
 * decides after each failed attempt whether to repeat the call.
 */
namespace Lanlavik.CFGIP.Common.MigrationBase
{
	using System;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.ConstrainedExecution;
	using System.Security;
	using System.Security.Permissions;
	using System.ServiceModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Streaming;
	using Lanlavik.ServiceModel.Description;
	using Lanlavik.Data;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	/// <summary>
	/// IMigrationBddExecuteOneWayServiceDynamic_ForWCF_Adapter
	/// </summary>
	public  class MigrationBddExecuteOneWayServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMigrationBddExecuteOneWayServiceDynamic_ForWCF>, IMigrationBddExecuteOneWayService
	{
		/// <summary>
		/// Constructeur du proxy
		/// </summary>
		public MigrationBddExecuteOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// ExecuteMigration
		/// </summary>
		public virtual void ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd, Guid idRapportTraitement)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall does not run.
			BeforeCall("ExecuteMigration");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						InnerInterface.ExecuteMigration(schemaMigrationBdd, idRapportTraitement);

						return;
					}
					catch (Exception t_ex)
					{
						// True repeats the forwarded call with tryCount one higher; false rethrows
						// the original exception and keeps its stack trace.
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ExecuteMigration");
			}
		}

	}

} // LANLAVIK.CFGIP.Common.MigrationBase
