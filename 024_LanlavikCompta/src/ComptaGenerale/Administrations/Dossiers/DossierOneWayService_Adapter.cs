/*
 * Forwards ModifierDtModifDossier from the IDossierOneWayServiceDynamic_ForWCF contract to
 * InnerInterface of StandardServiceStubBase<IDossierOneWayService>. It mirrors
 * DossierOneWayServiceDynamic_ForWCF_Adapter with the same BeforeCall, retry and AfterCall
 * wrapper.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
	using Lanlavik.ServiceModel.Runtime;
 


	public class DossierOneWayService_Adapter : StandardServiceStubBase<IDossierOneWayService>, IDossierOneWayServiceDynamic_ForWCF
	{
        #region Methodes

        public virtual void ModifierDtModifDossier(System.Guid dossierId, System.Nullable<System.DateTime> dtModif)
        {
            this.BeforeCall("ModifierDtModifDossier");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        this.InnerInterface.ModifierDtModifDossier(dossierId, dtModif);
                        // This leaves the otherwise endless loop after one successful forward; the
                        // finally block then runs AfterCall.
                        return;
                    }
                    catch (System.Exception error)
                    {
                        if (this.OnExceptionCall(error, retryCount))
                            continue;
                        // The rethrow happens only once OnExceptionCall has declined a further
                        // attempt.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierDtModifDossier");
            }
        }

#endregion

    }
}
