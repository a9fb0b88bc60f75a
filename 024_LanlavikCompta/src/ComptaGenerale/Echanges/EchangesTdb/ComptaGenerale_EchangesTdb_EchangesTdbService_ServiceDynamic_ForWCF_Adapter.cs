/*
 * Forwards the two IEchangesTdbService operations, SauvegarderEchangesTdb and
 * RemonterSauvegardeEchangesTdb, through three wrappers that share one call pattern.
 * EchangesTdbServiceDynamic_ForWCF_Adapter exposes IEchangesTdbService and hands each call to an
 * InnerInterface typed on the ForWCF contract. EchangesTdbService_Adapter does the reverse: it
 * exposes the ForWCF contract over an IEchangesTdbService InnerInterface.
 * IEchangesTdbService_Proxy has no typed inner object; it packs the arguments into
 * SingleChannelCallParameter objects and dispatches by method name through CallMethod. In every
 * method, BeforeCall runs first, the call is repeated while OnExceptionCall returns true for the
 * caught exception, and AfterCall runs once from a finally block.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
    /// <summary>
    /// Implements IEchangesTdbService by passing each method's arguments unchanged to
    /// InnerInterface, which comes from the ServiceProxyBase base whose type argument is the ForWCF
    /// contract, and returning whatever that call returns.
    /// </summary>
    public class EchangesTdbServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangesTdbServiceDynamic_ForWCF>, IEchangesTdbService
    {
        /// <summary>
        /// All four arguments go straight to the base constructor, and this class stores none of
        /// them itself.
        /// </summary>
        public EchangesTdbServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Returns the BusinessResult from the first inner call that does not throw. Here the
        /// context's generic arguments are the SQL provider first, then the file provider, which is
        /// the opposite order from RemonterSauvegardeEchangesTdb.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement)
        {
            // BeforeCall sits outside the try, so if it throws, the finally is never entered,
            // AfterCall does not run, and no attempt is made.
            BeforeCall("SauvegarderEchangesTdb");
            try
            {
                // retryCount holds the number of failures already accepted for retry:
                // OnExceptionCall sees 0 for the first failure, 1 for the second, and so on.
                int retryCount = 0;
                // The loop has no bound of its own; it ends only by returning a result or by
                // rethrowing, so OnExceptionCall alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.SauvegarderEchangesTdb(contexte, identifiantTraitement);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // Example: the inner call throws twice and then succeeds. OnExceptionCall
                        // is asked with 0 and then 1, returns true both times, the third attempt
                        // returns its result, and AfterCall runs once. When it returns false, the
                        // bare throw rethrows the caught exception with its original stack trace.
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, not once per attempt, both after a successful return
                // and after a rethrow.
                AfterCall("SauvegarderEchangesTdb");
            }
        }

        /// <summary>
        /// Has the same retry shape as SauvegarderEchangesTdb, but the context lists the file
        /// provider before the SQL provider, so the two methods take different context types.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement)
        {
            BeforeCall("RemonterSauvegardeEchangesTdb");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.RemonterSauvegardeEchangesTdb(contexte, identifiantTraitement);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RemonterSauvegardeEchangesTdb");
            }
        }
    }

    /// <summary>
    /// Mirror of the adapter above: it implements the ForWCF contract and forwards each call to
    /// InnerInterface from StandardServiceStubBase, whose type argument is IEchangesTdbService. The
    /// same BeforeCall, retry and AfterCall wrapping is applied here as well.
    /// </summary>
    public class EchangesTdbService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.IEchangesTdbService>, IEchangesTdbServiceDynamic_ForWCF
    {
        #region Contract: Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.IEchangesTdbService
        public virtual BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement)
        {
            BeforeCall("SauvegarderEchangesTdb");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The arguments and the result pass through as the same objects; this
                        // method converts nothing between the two contracts.
                        var result = InnerInterface.SauvegarderEchangesTdb(contexte, identifiantTraitement);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // A true result from OnExceptionCall repeats the inner call with the same
                        // contexte and identifiantTraitement; false rethrows the original
                        // exception.
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once, whether the call returned or the exception was rethrown.
                AfterCall("SauvegarderEchangesTdb");
            }
        }

        /// <summary>
        /// Same pass-through as SauvegarderEchangesTdb above, taking the context type with the file
        /// provider first.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement)
        {
            BeforeCall("RemonterSauvegardeEchangesTdb");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.RemonterSauvegardeEchangesTdb(contexte, identifiantTraitement);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RemonterSauvegardeEchangesTdb");
            }
        }
        #endregion Contract: Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.IEchangesTdbService
    }

    /// <summary>
    /// Dispatches by name instead of through a typed inner object: each call is described by the
    /// interface type, a method-name string and a list of typed parameters, and passed to
    /// CallMethod inherited from SingleChannelProxyBase.
    /// </summary>
    public class IEchangesTdbService_Proxy : SingleChannelProxyBase, IEchangesTdbService
    {
        /// <summary>
        /// The caller, service provider and client context go unchanged to SingleChannelProxyBase;
        /// nothing is kept here.
        /// </summary>
        public IEchangesTdbService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement)
        {
            BeforeCall("SauvegarderEchangesTdb");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Parameters are rebuilt on every attempt from the same arguments. The
                        // type is given explicitly, with the SQL provider before the file provider
                        // as the method declares it, rather than read from contexte, so it holds
                        // even when contexte is null.
                        var param_contexte = new SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeTdb>), SingleChannelCallParameterModifier.In);
                        var param_identifiantTraitement = new SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // The string must match the member name on IEchangesTdbService. A non-null
                        // result of another type makes the cast throw InvalidCastException inside
                        // the try, where OnExceptionCall sees it like any other failure; a null
                        // result passes the cast and is returned as null.
                        var result = (BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique>) CallMethod(typeof (IEchangesTdbService), "SauvegarderEchangesTdb", param_contexte, param_identifiantTraitement);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SauvegarderEchangesTdb");
            }
        }

        public virtual BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement)
        {
            BeforeCall("RemonterSauvegardeEchangesTdb");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Here the declared context type lists the file provider first; it must
                        // match this method's signature, not the one used by
                        // SauvegarderEchangesTdb.
                        var param_contexte = new SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeTdb>), SingleChannelCallParameterModifier.In);
                        var param_identifiantTraitement = new SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // The method name and the cast target must stay in step with
                        // RemonterSauvegardeEchangesTdb on IEchangesTdbService.
                        var result = (BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique>) CallMethod(typeof (IEchangesTdbService), "RemonterSauvegardeEchangesTdb", param_contexte, param_identifiantTraitement);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RemonterSauvegardeEchangesTdb");
            }
        }
    }
}
