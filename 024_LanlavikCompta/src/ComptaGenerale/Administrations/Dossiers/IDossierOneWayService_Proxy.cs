/*
 * Implements IDossierOneWayService on top of SingleChannelProxyBase. ModifierDtModifDossier packs
 * its two arguments as SingleChannelCallParameter objects and passes them to CallMethod under the
 * IDossierOneWayService type and operation name, ignoring any returned object. All of this runs
 * inside the BeforeCall, OnExceptionCall-driven retry and AfterCall wrapper.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;


	public class IDossierOneWayService_Proxy : SingleChannelProxyBase, IDossierOneWayService, IServiceBase
    {
        #region Constructeurs

        //; Public :

        public IDossierOneWayService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext) { }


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
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
						// When dtModif has no value, boxing it gives a null reference, so the
						// explicit typeof(Nullable<DateTime>) is the only type information this
						// parameter carries.
						SingleChannelCallParameter arg2 = new SingleChannelCallParameter(dtModif, typeof(Nullable<DateTime>));
						this.CallMethod(typeof(IDossierOneWayService), "ModifierDtModifDossier", arg1, arg2);
						// This ends the loop after one successful call; without it the same update
						// would be sent again.
						return;
					}
					catch (Exception error)
					{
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
