/*
 * Implements IVerificationParametresEcranServiceDynamic_ForWCF on
 * StandardServiceStubBase<IVerificationParametresEcranService> by forwarding
 * VerifierZoneParametragePourEcran, with its four arguments unchanged, to InnerInterface. The
 * forward sits between BeforeCall and a finally-guarded AfterCall. It is repeated while
 * OnExceptionCall, given the exception and the count of earlier failures, returns true.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Stub du service.</summary>
	public class VerificationParametresEcranService_Adapter: StandardServiceStubBase<IVerificationParametresEcranService>, IVerificationParametresEcranServiceDynamic_ForWCF
	{
		/// <summary>Vérification d'une zone de paramétrage d'un écran en fonction d'un périmètre, ret.
		/// InformationSuperieure et AvertissementSuperieur</summary>
		public virtual Lanlavik.Data.BusinessResult<System.String> VerifierZoneParametragePourEcran(System.Guid ecranId, System.String zoneParametrage, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
		{
			this.BeforeCall("VerifierZoneParametragePourEcran");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						// listePerimetreId is passed on as the same IEnumerable<Guid> on every
						// attempt and is not enumerated here.
						return this.InnerInterface.VerifierZoneParametragePourEcran(ecranId, zoneParametrage, listePerimetreId, perimetreVersionId);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierZoneParametragePourEcran");
			}
		}


	}
}
