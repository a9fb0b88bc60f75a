#region Références

//// Type : Services
//// Composant : ComptaGenerale
//// Version : DotNet
//// Date de création : 01/06/2015
//// Date de modification : 01/06/2015

#endregion Références

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	#region ActiviteReferenceService_Proxy proxy
	/// <summary>
	/// Bridges IActiviteReferenceService and IActiviteReferenceServiceDynamic_ForWCF in both
	/// directions. The first class is a client proxy, built from an endpoint configuration name and
	/// a WCF config file, that implements the plain interface by calling the WCF contract through
	/// InnerInterface. The second is a service stub that implements the WCF contract by calling the
	/// plain interface. Both wrap the call in BeforeCall and AfterCall and retry for as long as
	/// OnExceptionCall allows.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class ActiviteReferenceServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IActiviteReferenceServiceDynamic_ForWCF>, IActiviteReferenceService
	{
		/// <summary>
		/// The configuration and context go straight to ServiceProxyBase, which provides
		/// InnerInterface.
		/// </summary>
		public ActiviteReferenceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
				: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}


		public virtual BusinessResult<List<ActiviteReference>> ChargerListeActiviteReference(System.Guid dossierId)
		{
			this.BeforeCall("ChargerListeActiviteReference");

			int attemptCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeActiviteReference(dossierId);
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
				this.AfterCall("ChargerListeActiviteReference");
			}
		}
	}

	/// <summary>
	/// Server-side counterpart that exposes the WCF contract and delegates to the
	/// IActiviteReferenceService held by StandardServiceStubBase.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class ActiviteReferenceService_Adapter : StandardServiceStubBase<IActiviteReferenceService>, IActiviteReferenceServiceDynamic_ForWCF
	{
		public virtual BusinessResult<List<ActiviteReference>> ChargerListeActiviteReference(System.Guid dossierId)
		{
			this.BeforeCall("ChargerListeActiviteReference");

			int attemptCount = 0;
			try
			{
				while (true)
				{
					try
					{
						// Retries here happen on the service side, around the call to the inner
						// implementation, and not on the client.
						return this.InnerInterface.ChargerListeActiviteReference(dossierId);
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
				this.AfterCall("ChargerListeActiviteReference");
			}
		}
	}
	#endregion
}
