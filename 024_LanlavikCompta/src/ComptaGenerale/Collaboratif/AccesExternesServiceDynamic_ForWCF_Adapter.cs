/*
 * Bridges the two URL lookups of IAccesExternesService, each returning a BusinessResult<string>,
 * between that interface and its _ForWCF contract, in both directions.
 * AccesExternesServiceDynamic_ForWCF_Adapter implements IAccesExternesService on a
 * ServiceProxyBase typed by the _ForWCF contract. AccesExternesService_Adapter implements the
 * _ForWCF contract on a StandardServiceStubBase typed by IAccesExternesService. Every method
 * forwards to its base's InnerInterface with no arguments, wrapped in BeforeCall, a retry loop
 * ruled by OnExceptionCall, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    using Lanlavik.Data;
    using System;
    using System.Runtime.CompilerServices;
    
    public class AccesExternesServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IAccesExternesServiceDynamic_ForWCF>, IAccesExternesService
    {
        /// <summary>
        /// Endpoint configuration name, configuration file, client context and service provider
        /// pass unchanged to the base constructor.
        /// </summary>
        public AccesExternesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<string> ObtenirUrlJenji()
        {
            // Both hooks receive the operation name as a string, so renaming the method means
            // updating both strings to match.
            this.BeforeCall("ObtenirUrlJenji");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirUrlJenji();
                    }
                    catch (System.Exception ex)
                    {
                        // On the first failure i is 0. A true result from OnExceptionCall raises
                        // it to 1 and repeats the call; a false result rethrows the caught
                        // exception unchanged.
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
                // Runs once, after the loop exits by a return or by an exception.
                this.AfterCall("ObtenirUrlJenji");
            }
        }
        
        public virtual BusinessResult<string> ObtenirUrlCynebexFact()
        {
            // Same envelope as the method above, with its own counter starting at 0, so failures
            // there do not carry over.
            this.BeforeCall("ObtenirUrlCynebexFact");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirUrlCynebexFact();
                    }
                    catch (System.Exception ex)
                    {
                        // The loop has no limit of its own; it ends only on a returned result or
                        // when OnExceptionCall returns false.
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
    
    public class AccesExternesService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IAccesExternesService>, IAccesExternesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Reverse direction of the same operation: the _ForWCF contract is served by forwarding to
        /// the stub base's InnerInterface.
        /// </summary>
        public virtual BusinessResult<string> ObtenirUrlJenji()
        {
            this.BeforeCall("ObtenirUrlJenji");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirUrlJenji();
                    }
                    catch (System.Exception ex)
                    {
                        // Each true answer retries the argument-free call once more; i is the
                        // number of failures so far minus one.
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
                // Runs once per call, pairing with BeforeCall above.
                this.AfterCall("ObtenirUrlJenji");
            }
        }
        
        public virtual BusinessResult<string> ObtenirUrlCynebexFact()
        {
            // Independent of the other method: its own BeforeCall, counter and AfterCall.
            this.BeforeCall("ObtenirUrlCynebexFact");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirUrlCynebexFact();
                    }
                    catch (System.Exception ex)
                    {
                        // A false answer from OnExceptionCall ends the loop through throw;, after
                        // which the finally block still calls AfterCall.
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
                // Runs once, whether a string result or an exception leaves the method.
                this.AfterCall("ObtenirUrlCynebexFact");
            }
        }
    }
}
