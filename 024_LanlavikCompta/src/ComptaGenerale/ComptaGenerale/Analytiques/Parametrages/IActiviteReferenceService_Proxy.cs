#region Références

//// Type : Services
//// Composant : ComptaGenerale
//// Version : DotNet
//// Date de création : 01/06/2015
//// Date de modification : 01/06/2015

#endregion Références

using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	#region IActiviteReferenceService_Proxy proxy

	/// <summary>
	/// Client-side implementation of IActiviteReferenceService. Its single operation sends
	/// dossierId through CallMethod, casts the result back, retries failed attempts for as long as
	/// OnExceptionCall returns true, and calls AfterCall in finally.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class IActiviteReferenceService_Proxy : SingleChannelProxyBase, IActiviteReferenceService
	{
	
		public IActiviteReferenceService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			    : base(caller, serviceProvider, clientContext)
		{
		}

		public virtual BusinessResult<List<ActiviteReference>> ChargerListeActiviteReference(System.Guid dossierId)
		{
			this.BeforeCall("ChargerListeActiviteReference");

			// Starts at 0, so the first failure is reported to OnExceptionCall as attempt 0.
			int attemptCount = 0;			
			try
			{
				while (true)
				{
					try
					{
						// Only one parameter is built, and the retry loop rebuilds it on each
						// attempt.
						var callParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						return (BusinessResult<List<ActiviteReference>>)this.CallMethod(typeof(IActiviteReferenceService), "ChargerListeActiviteReference", callParam1);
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
				// Runs after the final attempt, whether that attempt returned or rethrew.
				this.AfterCall("ChargerListeActiviteReference");
			}
		}


	}
	#endregion

}
