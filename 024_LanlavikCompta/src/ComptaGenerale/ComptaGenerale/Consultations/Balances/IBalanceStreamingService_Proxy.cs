/*
 * Implements IBalanceStreamingService on a SingleChannelProxyBase by turning each typed call into
 * a generic CallMethod request. The argument is wrapped in a SingleChannelCallParameter together
 * with its declared type and the None modifier. The request is then sent with the interface type
 * and the operation name as text, and the untyped result is cast back to the method's return type.
 * Around each request sit the same BeforeCall, a retry loop guarded by OnExceptionCall, and
 * AfterCall in finally. The parameter wrapper is rebuilt on every attempt.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public class IBalanceStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService
    {
        /// <summary>
        /// Caller, service provider and client context are all handed to the base, and this class
        /// keeps no fields.
        /// </summary>
        public IBalanceStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistreVisaDepuisBAL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamVisaBalance param)
        {
            // Calling through base binds to the base class implementation non-virtually, so an
            // override of BeforeCall in a subclass is not used here.
            base.BeforeCall("EnregistreVisaDepuisBAL");
            try
            {
                // Counts the retries already granted for this call, starting at 0 and reset on
                // every new call.
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // The type is given explicitly as typeof(ParamVisaBalance) rather than
                        // taken from param, so the recorded type is the declared one even when
                        // param is null or an instance of a derived class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamVisaBalance), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation is named by a string, not by a compile-time reference, so
                        // renaming the interface method does not update this text. The cast is
                        // inside the try, so a failed cast is handled like any other failure.
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService), "EnregistreVisaDepuisBAL", arg0)));
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall is also reached through base, so a subclass override
                        // does not decide retries here.
                        if (!base.OnExceptionCall(ex, localRetry))
                        {
                            // A bare throw keeps the original exception and stack trace.
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after success or after the final rethrow.
                base.AfterCall("EnregistreVisaDepuisBAL");
            }
        }
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance CalculerBalance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            base.BeforeCall("CalculerBalance");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // CalculerBalance, CalculerResultatEntreprise and CalculerBalanceParMois
                        // all record ParamCalculBalance as the declared type; only the name string
                        // and the cast differ.
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The object returned by CallMethod is cast to ResultatCalculBalance.
                        return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService), "CalculerBalance", arg0)));
                    }
                    catch (System.Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                base.AfterCall("CalculerBalance");
            }
        }
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.BalanceResultatEntrepriseStreaming CalculerResultatEntreprise(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            base.BeforeCall("CalculerResultatEntreprise");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is cast to BalanceResultatEntrepriseStreaming, unlike the two
                        // other calculations, which return ResultatCalculBalance.
                        return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.BalanceResultatEntrepriseStreaming)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService), "CalculerResultatEntreprise", arg0)));
                    }
                    catch (System.Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                base.AfterCall("CalculerResultatEntreprise");
            }
        }
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance CalculerBalanceParMois(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            base.BeforeCall("CalculerBalanceParMois");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Shares its return type with CalculerBalance but sends a different
                        // operation name.
                        return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService), "CalculerBalanceParMois", arg0)));
                    }
                    catch (System.Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                // Pairs with the BeforeCall above under the same operation name.
                base.AfterCall("CalculerBalanceParMois");
            }
        }
    }
}
