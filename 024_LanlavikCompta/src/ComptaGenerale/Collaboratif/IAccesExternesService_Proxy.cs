/*
 * Client proxy for IAccesExternesService that sends each of its two argument-free URL lookups over
 * a single channel, by contract type and method name, and casts the object result back to
 * BusinessResult<string>. Both methods share one envelope: BeforeCall, a retry loop ruled by
 * OnExceptionCall with an attempt counter, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    using Lanlavik.Data;
    using System;
    using System.Runtime.CompilerServices;
    
    public class IAccesExternesService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IAccesExternesService
    {
        public IAccesExternesService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<string> ObtenirUrlJenji()
        {
            // Runs once per call, outside the retry loop.
            this.BeforeCall("ObtenirUrlJenji");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The operation takes no arguments, so an empty parameter array is sent;
                        // it is rebuilt on each attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] emptyArgs = new Lanlavik.ServiceModel.SingleChannelCallParameter[0];
                        // A null result passes the cast, but a result of another type throws
                        // InvalidCastException inside the try and goes to OnExceptionCall.
                        return ((BusinessResult<string>)(this.CallMethod(typeof(IAccesExternesService), "ObtenirUrlJenji", emptyArgs)));
                    }
                    catch (System.Exception ex)
                    {
                        // i starts at 0 on each call and grows by one for each failure that
                        // OnExceptionCall accepts for a retry; false rethrows.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                // Runs once, after success or the final rethrow.
                this.AfterCall("ObtenirUrlJenji");
            }
        }
        
        public virtual BusinessResult<string> ObtenirUrlCynebexFact()
        {
            // Independent of the method above: a separate BeforeCall, counter and AfterCall.
            this.BeforeCall("ObtenirUrlCynebexFact");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Empty parameter array again, since this lookup also takes no arguments.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] emptyArgs = new Lanlavik.ServiceModel.SingleChannelCallParameter[0];
                        // Same cast rule as above: the exception from a mismatched result type is
                        // handled by the retry logic like any other.
                        return ((BusinessResult<string>)(this.CallMethod(typeof(IAccesExternesService), "ObtenirUrlCynebexFact", emptyArgs)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                // Reached on both the return path and the rethrow path.
                this.AfterCall("ObtenirUrlCynebexFact");
            }
        }
    }
}
