/*
 * Implements IVerificationParametresEcranService over SingleChannelProxyBase. Its single method
 * wraps the four arguments as typed SingleChannelCallParameter objects and hands them, with the
 * contract type and method name, to CallMethod. It retries while OnExceptionCall allows it, and
 * the whole call is bracketed by BeforeCall and AfterCall.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Proxy du service IVerificationParametresEcranService.</summary>
	public class IVerificationParametresEcranService_Proxy : SingleChannelProxyBase, IVerificationParametresEcranService
	{
		/// <summary>Initialisation du proxy.</summary>
		/// <param name="caller">Objet de gestion des appels du service.</param>
		/// <param name="serviceProvider">Objet mappant les contrats de services avec les service (si les applications sont séparés).</param>
		/// <param name="clientContext"> Contexte courant pour l'appel du service.
		/// </param>
		public IVerificationParametresEcranService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		
		/// <summary>Appel de la methode VerifierZoneParametragePourEcran.</summary>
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
						SingleChannelCallParameter sccp_ecranId = new SingleChannelCallParameter(ecranId, typeof(System.Guid));
						SingleChannelCallParameter sccp_zoneParametrage = new SingleChannelCallParameter(zoneParametrage, typeof(System.String));
						// listePerimetreId is wrapped with the declared IEnumerable<Guid> type
						// rather than the runtime type of whatever sequence the caller passed. It
						// is not enumerated here, so a lazy sequence reaches CallMethod as it is.
						SingleChannelCallParameter sccp_listePerimetreId = new SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>));
						SingleChannelCallParameter sccp_perimetreVersionId = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
						return (Lanlavik.Data.BusinessResult<System.String>) this.CallMethod(typeof(IVerificationParametresEcranService), "VerifierZoneParametragePourEcran", new SingleChannelCallParameter[]{ sccp_ecranId, sccp_zoneParametrage, sccp_listePerimetreId, sccp_perimetreVersionId});
					}
					catch (Exception exception)
					{
						// Receives the zero-based number of earlier failures. True retries with
						// freshly built parameters; false rethrows the original exception, after
						// which the finally still calls AfterCall.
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
