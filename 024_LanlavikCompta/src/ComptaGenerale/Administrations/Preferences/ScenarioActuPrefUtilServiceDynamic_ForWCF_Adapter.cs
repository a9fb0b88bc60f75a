/*
 * Adapter that implements IScenarioActuPrefUtilService on top of a ServiceProxyBase configured for
 * the IScenarioActuPrefUtilServiceDynamic_ForWCF contract. Actualiser forwards the scenario
 * unchanged to InnerInterface, wrapped in the same BeforeCall, OnExceptionCall-driven retry and
 * AfterCall sequence used by the proxies.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class ScenarioActuPrefUtilServiceDynamic_ForWCF_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IScenarioActuPrefUtilServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IScenarioActuPrefUtilService
    {
        
        /// <summary>
        /// The endpoint configuration name and configuration file are only handed to
        /// ServiceProxyBase; this class stores nothing itself.
        /// </summary>
        public ScenarioActuPrefUtilServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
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
                        // Unlike the single-channel proxy, no parameter wrapping happens here: the
                        // scenario object goes directly to the contract method and its result is
                        // returned unchanged.
                        return this.InnerInterface.Actualiser(scenario);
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
