/*
 * Calls the verification service through a WCF proxy base class. Each call is wrapped in the
 * base's BeforeCall/AfterCall hooks and retried for as long as the base's exception handler
 * approves.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	#region Class VerificationZoneParametrageServiceDynamic_ForWCF_Adapter

	/// <summary>
	/// Proxy for Interface <see cref="IVerificationZoneParametrageServiceDynamic_ForWCF" />.
	/// </summary>
	public class VerificationZoneParametrageServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IVerificationZoneParametrageServiceDynamic_ForWCF>, IVerificationZoneParametrageService
	{
		#region Constructors
				
		/// <summary>
		/// Every setting goes straight to the base proxy, and the adapter keeps no state of its
		/// own.
		/// </summary>
		public VerificationZoneParametrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		#endregion
		
		#region IVerificationZoneParametrageService Members

		#region VerifierZoneParametragePourEcran
		
		public virtual Lanlavik.Data.BusinessResult<String> VerifierZoneParametragePourEcran(Guid ecranId, string zoneParametrage, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId)
		{
			BeforeCall("VerifierZoneParametragePourEcran");
			// Counts the retries already made, and is handed to OnExceptionCall on each failure.
			int serviceRetry=0;
			try
			{
				while(true)
				{
					try
					{
						return InnerInterface.VerifierZoneParametragePourEcran(ecranId, zoneParametrage, listePerimetreId, perimetreVersionId);
					}
					catch(Exception e)
					{
						// True loops to call again with a higher count, while false rethrows the
						// original exception unchanged.
						if (OnExceptionCall(e, serviceRetry))
							serviceRetry++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs on success and on the final rethrow, so AfterCall pairs with BeforeCall
				// once per method call, not once per attempt.
				AfterCall("VerifierZoneParametragePourEcran");
			}
		}
		#endregion
		#endregion
	}
	#endregion


}
