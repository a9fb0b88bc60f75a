#region Références

//// Type : Services
//// Composant : ComptaGenerale
//// Version : DotNet
//// Date de création : 01/06/2017
//// Date de modification : 01/06/2017

#endregion Références

using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	#region ISaisieValeurQuantiteService_Proxy proxy

	/// <summary>
	/// Client-side implementation of ISaisieValeurQuantiteService that sends each of its two
	/// operations through CallMethod. It uses the same retry pattern as the other single-channel
	/// proxies: BeforeCall, then a loop that retries while OnExceptionCall agrees, then AfterCall
	/// in finally. Each argument is wrapped with its declared type, and the untyped result is cast
	/// back to the interface's BusinessResult type.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class ISaisieValeurQuantiteService_Proxy : SingleChannelProxyBase, ISaisieValeurQuantiteService
	{
	
		public ISaisieValeurQuantiteService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			    : base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Returns the saved list inside a BusinessResult rather than a bare status, and reportN1
		/// is forwarded as a plain boolean parameter.
		/// </summary>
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
						var callParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						var callParam2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
						var callParam3 = new SingleChannelCallParameter(listeActiviteQuantite, typeof(List<ActiviteQuantite>));
						var callParam4 = new SingleChannelCallParameter(reportN1, typeof(System.Boolean));
						return (BusinessResult<List<ActiviteQuantite>>)this.CallMethod(typeof(ISaisieValeurQuantiteService), "EnregistrerListeValeurQuantite", callParam1, callParam2, callParam3, callParam4);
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
						var callParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						// The parameter is typed as IEnumerable<Guid>, so whatever sequence the
						// caller passes, including a lazy one, goes to CallMethod as is and is not
						// materialised here.
						var callParam2 = new SingleChannelCallParameter(listeExercice, typeof(IEnumerable<System.Guid>));
						return (BusinessResult)this.CallMethod(typeof(ISaisieValeurQuantiteService), "SynchroniserCumulValeurQuantite", callParam1, callParam2);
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
				// Called in finally with the same name that was passed to BeforeCall, which keeps
				// the two paired even when the call fails.
				this.AfterCall("SynchroniserCumulValeurQuantite");
			}
		}


	}
	#endregion

}
