/*
 * Counterpart of the WCF adapter above. It implements the
 * IScenarioActuPrefUtilServiceDynamic_ForWCF contract and forwards Actualiser to the
 * IScenarioActuPrefUtilService held by StandardServiceStubBase as InnerInterface. The call is
 * bracketed by BeforeCall and AfterCall, with OnExceptionCall deciding whether a failure leads to
 * another attempt.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class ScenarioActuPrefUtilService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IScenarioActuPrefUtilService>, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IScenarioActuPrefUtilServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.Data.BusinessResult Actualiser(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ScenarioActuPrefUtil scenario)
        {
            this.BeforeCall("Actualiser");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The scenario passes through unchanged and the inner result is returned
                        // as is; only an exception from the inner call can trigger another
                        // attempt.
                        return base.InnerInterface.Actualiser(scenario);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("Actualiser");
            }
        }
    }
}
