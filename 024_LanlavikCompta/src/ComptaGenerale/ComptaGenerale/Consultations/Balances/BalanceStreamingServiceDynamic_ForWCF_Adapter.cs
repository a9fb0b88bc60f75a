/*
 * Exposes the IBalanceStreamingService operations by forwarding each one, with its argument
 * unchanged, to InnerInterface of a ServiceProxyBase built over the dynamic WCF contract. Every
 * method has the same shape. BeforeCall is made with the operation name, and then a loop repeats
 * the inner call for as long as OnExceptionCall accepts the failure. AfterCall is made with that
 * same name in a finally block. The retry counter is a local variable, so attempts are never
 * shared between calls or between methods.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public class BalanceStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService
    {
        /// <summary>
        /// All four values go straight to the base proxy, and the constructor keeps no state of its
        /// own.
        /// </summary>
        public BalanceStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistreVisaDepuisBAL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamVisaBalance param)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            this.BeforeCall("EnregistreVisaDepuisBAL");
            try
            {
                // localRetry counts the failures already handed to OnExceptionCall for this call:
                // the first failure is reported with 0, the second with 1, and so on.
                System.Int32 localRetry = 0;
                // The loop has no limit of its own. It ends only when the inner call returns or
                // when OnExceptionCall returns false and the exception is rethrown.
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistreVisaDepuisBAL(param);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact rather than wrapping it.
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the final success or the final rethrow, however
                // many attempts were made.
                this.AfterCall("EnregistreVisaDepuisBAL");
            }
        }
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance CalculerBalance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            this.BeforeCall("CalculerBalance");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.CalculerBalance(parametre);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerBalance");
            }
        }
        
        /// <summary>
        /// Same retry pattern as CalculerBalance, and the same operation name literal is used in
        /// both BeforeCall and AfterCall.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.BalanceResultatEntrepriseStreaming CalculerResultatEntreprise(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            this.BeforeCall("CalculerResultatEntreprise");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.CalculerResultatEntreprise(parametre);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerResultatEntreprise");
            }
        }
        
        /// <summary>
        /// Takes the same ParamCalculBalance and returns the same ResultatCalculBalance type as
        /// CalculerBalance; only the forwarded operation differs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance CalculerBalanceParMois(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            this.BeforeCall("CalculerBalanceParMois");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.CalculerBalanceParMois(parametre);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerBalanceParMois");
            }
        }
    }
}
