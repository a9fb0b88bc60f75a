/*
 * Works in the opposite direction to the ServiceProxyBase adapter. It implements the dynamic WCF
 * contract on top of a StandardServiceStubBase over IBalanceStreamingService, so a call made
 * through the WCF-facing interface is forwarded to InnerInterface with its argument unchanged.
 * Each method wraps that forward in the same sequence, keyed by the operation name: BeforeCall,
 * then a retry loop that runs while OnExceptionCall allows it, then AfterCall.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public class BalanceStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceStreamingServiceDynamic_ForWCF
    {
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistreVisaDepuisBAL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamVisaBalance param)
        {
            // The catch covers any Exception. Whatever the inner call throws is offered to
            // OnExceptionCall and may lead to another attempt with the same param object.
            this.BeforeCall("EnregistreVisaDepuisBAL");
            try
            {
                // Starts at 0 for each call and is incremented only after OnExceptionCall agreed
                // to retry, so after two retries it holds 2.
                System.Int32 localRetry = 0;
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
                            // Once OnExceptionCall declines, the exception is rethrown unchanged,
                            // and the finally block still runs AfterCall before it reaches the
                            // caller.
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistreVisaDepuisBAL");
            }
        }
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance CalculerBalance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            // Same sequence as EnregistreVisaDepuisBAL, with parametre forwarded as the only
            // argument.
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
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.BalanceResultatEntrepriseStreaming CalculerResultatEntreprise(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            // The result type here is BalanceResultatEntrepriseStreaming, returned exactly as the
            // inner call produced it.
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
        
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance CalculerBalanceParMois(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametre)
        {
            // Last operation of the stub. Its retry state is as independent as in the other
            // methods, because localRetry is re-created on each call.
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
                // AfterCall always receives the same name that BeforeCall received above.
                this.AfterCall("CalculerBalanceParMois");
            }
        }
    }
}
