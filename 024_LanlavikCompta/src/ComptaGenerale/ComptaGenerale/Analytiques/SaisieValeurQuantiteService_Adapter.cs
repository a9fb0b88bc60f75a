#region Références
#pragma warning disable 1591
//// Type : Services
//// Composant : ComptaGenerale
//// Version : DotNet
//// Date de création : 01/06/2017
//// Date de modification : 01/06/2017

#endregion Références

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	#region SaisieValeurQuantiteService_Proxy proxy
	/// <summary>
	/// Client side: callers see ISaisieValeurQuantiteService, and each call is passed to the WCF
	/// contract with its arguments unchanged.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class SaisieValeurQuantiteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISaisieValeurQuantiteServiceDynamic_ForWCF>, ISaisieValeurQuantiteService
	{
		/// <summary>
		/// Nothing is stored here; ServiceProxyBase receives these settings and provides
		/// InnerInterface.
		/// </summary>
		public SaisieValeurQuantiteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
				: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}


		public virtual BusinessResult<List<ActiviteQuantite>> EnregistrerListeValeurQuantite(System.Guid dossierId, System.Guid exerciceId, List<ActiviteQuantite> listeActiviteQuantite, System.Boolean reportN1)
		{
			this.BeforeCall("EnregistrerListeValeurQuantite");

			int attemptCount = 0;
			try
			{
				while (true)
				{
					try
					{
						// All four arguments are passed on in the same order. The returned
						// BusinessResult is handed back without inspection, so a business failure
						// reported inside it is not retried; only thrown exceptions are.
						return this.InnerInterface.EnregistrerListeValeurQuantite(dossierId, exerciceId, listeActiviteQuantite, reportN1);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeValeurQuantite");
			}
		}

		public virtual BusinessResult SynchroniserCumulValeurQuantite(System.Guid dossierId, IEnumerable<Guid> listeExercice)
		{
			this.BeforeCall("SynchroniserCumulValeurQuantite");

			int attemptCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.SynchroniserCumulValeurQuantite(dossierId, listeExercice);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("SynchroniserCumulValeurQuantite");
			}
		}
	}

	/// <summary>
	/// Service side: receives calls on the WCF contract and hands them to the
	/// ISaisieValeurQuantiteService held by StandardServiceStubBase.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class SaisieValeurQuantiteService_Adapter : StandardServiceStubBase<ISaisieValeurQuantiteService>, ISaisieValeurQuantiteServiceDynamic_ForWCF
	{
		public virtual BusinessResult<List<ActiviteQuantite>> EnregistrerListeValeurQuantite(System.Guid dossierId, System.Guid exerciceId, List<ActiviteQuantite> listeActiviteQuantite, System.Boolean reportN1)
		{
			this.BeforeCall("EnregistrerListeValeurQuantite");

			int attemptCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.EnregistrerListeValeurQuantite(dossierId, exerciceId, listeActiviteQuantite, reportN1);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeValeurQuantite");
			}
		}

		public virtual BusinessResult SynchroniserCumulValeurQuantite(System.Guid dossierId, IEnumerable<Guid> listeExercice)
		{
			this.BeforeCall("SynchroniserCumulValeurQuantite");

			int attemptCount = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry here calls the inner service again with the same arguments, so
						// the inner synchronisation can run more than once for a single incoming
						// call.
						return this.InnerInterface.SynchroniserCumulValeurQuantite(dossierId, listeExercice);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("SynchroniserCumulValeurQuantite");
			}
		}
	}
	#endregion
}
#pragma warning restore 1591
