/*
 * Client proxy that sends the one-way migration request over a single channel. ExecuteMigration
 * wraps each argument in a SingleChannelCallParameter that carries its declared type, then passes
 * the contract type, the operation name and the parameter array to CallMethod from
 * SingleChannelProxyBase. BeforeCall and AfterCall bracket the whole call once, retries included,
 * and the call is repeated while OnExceptionCall agrees.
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
	public  class IMigrationBddExecuteOneWayService_Proxy : SingleChannelProxyBase, IMigrationBddExecuteOneWayService
	{
		/// <summary>
		/// Constructeur du proxy sur un canal unique
		/// </summary>
		public IMigrationBddExecuteOneWayService_Proxy(SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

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
						// The wrappers are rebuilt on every pass through the loop, so each retry
						// sends the same argument values.
						SingleChannelCallParameter schemaMigrationBdd_parameter = new SingleChannelCallParameter(schemaMigrationBdd, typeof(SchemaMigrationBdd), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter idRapportTraitement_parameter = new SingleChannelCallParameter(idRapportTraitement, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The operation name sent is "ExecuteMigrationOneWay", not the method's
						// own name that BeforeCall and AfterCall receive. Any result CallMethod
						// returns is ignored.
						CallMethod(typeof(IMigrationBddExecuteOneWayService), "ExecuteMigrationOneWay", new SingleChannelCallParameter[] { 
						schemaMigrationBdd_parameter, 
						idRapportTraitement_parameter});

						return;
					}
					catch (Exception t_ex)
					{
						// tryCount is local to this call, so every new call to ExecuteMigration
						// starts counting at zero.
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
