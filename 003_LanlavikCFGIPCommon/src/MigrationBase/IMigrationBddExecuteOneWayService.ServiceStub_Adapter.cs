/*
 * Server-side stub that exposes an IMigrationBddExecuteOneWayService implementation through the
 * IMigrationBddExecuteOneWayServiceDynamic_ForWCF contract, the reverse direction of the
 * DynamicProxy adapter. ExecuteMigration forwards both arguments to InnerInterface inside the same
 * BeforeCall, retry and AfterCall frame.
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
	/// IMigrationBddExecuteOneWayService
	/// </summary>
	[ServiceContractExtension]
	public  class MigrationBddExecuteOneWayService_Adapter : StandardServiceStubBase<IMigrationBddExecuteOneWayService>, IMigrationBddExecuteOneWayServiceDynamic_ForWCF
	{
		/// <summary>
		/// ExecuteMigration
		/// </summary>
		public virtual void ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd, Guid idRapportTraitement)
		{
			BeforeCall("ExecuteMigration");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// A void call counts as done once this line returns; only an exception
						// reaches the retry decision.
						InnerInterface.ExecuteMigration(schemaMigrationBdd, idRapportTraitement);

						return;
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once per call, whether the call returned, was retried several times or
				// rethrew.
				AfterCall("ExecuteMigration");
			}
		}
	}

} // LANLAVIK.CFGIP.Common.MigrationBase
