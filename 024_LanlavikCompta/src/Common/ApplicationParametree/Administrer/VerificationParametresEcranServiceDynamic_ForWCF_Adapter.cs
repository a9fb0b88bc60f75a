using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Adapter du service VerificationParametresEcranService.</summary>
	public class VerificationParametresEcranServiceDynamic_ForWCF_Adapter: ServiceProxyBase<IVerificationParametresEcranServiceDynamic_ForWCF>, IVerificationParametresEcranService
	{
		/// <summary>Initialisation du service.</summary>
		/// <param name="endpointConfigurationName"> Nom du endpointConfiguration.
		/// </param>
		/// <param name="wcfFileConfig"> Nom du fichier de configuration du Endpoint.
		/// </param>
		/// <param name="context"> Contexte client.</param>
		/// <param name="serviceProvider">Service provider.</param>
		public VerificationParametresEcranServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>Vérification d'une zone de paramétrage d'un écran en fonction d'un périmètre, ret.
		/// InformationSuperieure et AvertissementSuperieur</summary>
		public virtual Lanlavik.Data.BusinessResult<System.String> VerifierZoneParametragePourEcran(System.Guid ecranId, System.String zoneParametrage, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
		{
			// AfterCall is skipped only if BeforeCall itself throws.
			this.BeforeCall("VerifierZoneParametragePourEcran");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						// zoneParametrage and listePerimetreId are forwarded without checks. The
						// same enumerable instance is passed on every attempt and is not
						// re-created for a retry.
						return this.InnerInterface.VerifierZoneParametragePourEcran(ecranId, zoneParametrage, listePerimetreId, perimetreVersionId);
					}
					catch (Exception exception)
					{
						// Retries continue until the handler returns false. The counter passed is
						// the number of retries already granted.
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
