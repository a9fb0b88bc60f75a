/*
 * Implements IDossierOneWayService by forwarding ModifierDtModifDossier to InnerInterface of
 * ServiceProxyBase<IDossierOneWayServiceDynamic_ForWCF>. The forward runs inside the same
 * BeforeCall, OnExceptionCall-driven retry loop and finally-run AfterCall wrapper as the other
 * adapters.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
 


	public class DossierOneWayServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDossierOneWayServiceDynamic_ForWCF>, IDossierOneWayService, IServiceBase
	{
		#region Constructeurs

		//; Public :

		public DossierOneWayServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }


		#endregion

		#region Methodes

		// Public Instance :

		public virtual void ModifierDtModifDossier(Guid dossierId, Nullable<DateTime> dtModif)
		{
			this.BeforeCall("ModifierDtModifDossier");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						this.InnerInterface.ModifierDtModifDossier(dossierId, dtModif);
						// A void method has no value to return, so this return is what leaves the
						// loop; without it the update would be forwarded again after every
						// success.
						return;
					}
					catch (Exception error)
					{
						// A null dtModif is forwarded as is on every attempt.
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ModifierDtModifDossier");
			}
		}

		#endregion Methodes
	}
}
