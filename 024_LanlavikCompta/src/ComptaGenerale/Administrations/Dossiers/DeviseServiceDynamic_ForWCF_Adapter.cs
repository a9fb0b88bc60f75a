/*
 * Passes each currency-service call to the inner interface held by the proxy base, and wraps every
 * call in the same retry pattern. Each method calls BeforeCall with its own name and then loops.
 * Inside the loop it calls the inner interface and returns that result, or, on an exception, asks
 * OnExceptionCall whether to try again, giving it the exception and the number of failed attempts
 * so far. A retry adds one to the count and calls again, while a refusal rethrows the exception.
 * AfterCall with the same name runs in a finally block, so it follows every call whether it
 * returns or throws.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    
    using System;
    
    /// <summary>
    /// Implements IDeviseService by forwarding to the proxied IDeviseServiceDynamic_ForWCF, and
    /// keeps no state of its own.
    /// </summary>
    public class DeviseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDeviseServiceDynamic_ForWCF>, IDeviseService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Passes all four arguments unchanged to the proxy base, which keeps the endpoint,
        /// configuration, context and provider.
        /// </summary>
        public DeviseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> ChargerTauxChangeParDefaut(string deviseAConvertir, string deviseBase, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux)
        {
            // BeforeCall runs outside the try, so if it throws, AfterCall is not called for this
            // call.
            this.BeforeCall("ChargerTauxChangeParDefaut");
            int num;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> functionResult;
                try
            {
                    // num is the number of failed attempts: the first failure reports 0 and the
                    // second reports 1.
                    num = 0;
                    for (; ; )
                    {
                        try
                        {
                            functionResult = base.InnerInterface.ChargerTauxChangeParDefaut(deviseAConvertir, deviseBase, dateReference, typeTaux);
                            return functionResult;
                        }
                        catch (System.Exception exception)
                        {
                            // For example, if OnExceptionCall returns true for 0 and false for 1,
                            // the inner call runs twice and the second exception propagates.
                            if (this.OnExceptionCall(exception, num))
                            {
                                num++;
                                continue;
                            }
                            // A bare throw keeps the original stack trace of the inner call's
                            // exception.
                            throw;
                        }
                    }
            }
            finally
            {
                // AfterCall runs once per public call, not once per attempt.
                this.AfterCall("ChargerTauxChangeParDefaut");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult VerifierDeviseSupprimable(string idDevise, System.Guid dossierId, out bool estDeviseUtiliseParCpte, out bool estDeviseUtiliseParEcri, out bool estDeviseUtiliseeParMvt)
        {
            this.BeforeCall("VerifierDeviseSupprimable");
            int num;
            Lanlavik.Data.BusinessResult functionResult;
                try
            {
                    num = 0;
                    for (; ; )
                    {
                        try
                        {
                            // Every attempt passes the same three out variables, and the method
                            // returns only after an attempt succeeds, so their values come from
                            // that successful attempt.
                            functionResult = base.InnerInterface.VerifierDeviseSupprimable(idDevise, dossierId, out estDeviseUtiliseParCpte, out estDeviseUtiliseParEcri, out estDeviseUtiliseeParMvt);
                            return functionResult;
                        }
                        catch (System.Exception exception)
                        {
                            if (this.OnExceptionCall(exception, num))
                            {
                                num++;
                                continue;
                            }
                            // Once retries are refused, the caller gets the exception and none of
                            // the out flags.
                            throw;
                        }
                    }
            }
            finally
            {
                this.AfterCall("VerifierDeviseSupprimable");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> ChargerDeviseParDefaut()
        {
            this.BeforeCall("ChargerDeviseParDefaut");
            int num;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> functionResult;
                try
            {
                    num = 0;
                    for (; ; )
                    {
                        try
                        {
                            // This call takes no arguments, so a retry repeats exactly the same
                            // request.
                            functionResult = base.InnerInterface.ChargerDeviseParDefaut();
                            return functionResult;
                        }
                        catch (System.Exception exception)
                        {
                            if (this.OnExceptionCall(exception, num))
                            {
                                num++;
                                continue;
                            }
                            throw;
                        }
                    }
            }
            finally
            {
                this.AfterCall("ChargerDeviseParDefaut");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<decimal> ChargerTauxChangeParDefautValide(string deviseArrivee, string deviseBase, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux)
        {
            this.BeforeCall("ChargerTauxChangeParDefautValide");
            int num;
            Lanlavik.Data.BusinessResult<decimal> functionResult;
                try
            {
                    num = 0;
                    for (; ; )
                    {
                        try
                        {
                            // The same retry and hook sequence applies, but here the result wraps
                            // a plain decimal rate.
                            functionResult = base.InnerInterface.ChargerTauxChangeParDefautValide(deviseArrivee, deviseBase, dateReference, typeTaux);
                            return functionResult;
                        }
                        catch (System.Exception exception)
                        {
                            if (this.OnExceptionCall(exception, num))
                            {
                                num++;
                                continue;
                            }
                            throw;
                        }
                    }
            }
            finally
            {
                // The name passed here matches the one passed to BeforeCall, so the two hooks can
                // be paired for this call.
                this.AfterCall("ChargerTauxChangeParDefautValide");
            }
        }
    }
}
