/*
 * Wraps each of the seven provider-exchange operations (integration and extraction for the V13,
 * COFTW, COFTW Demat and COFTW Consolidation variants) in the same call pattern, in two classes.
 * The adapter forwards each call to an InnerInterface object. The proxy packs the argument into a
 * SingleChannelCallParameter and sends it through CallMethod by operation name. In both classes,
 * each method calls BeforeCall once, then loops on the call. OnExceptionCall gets each failure
 * with a running retry count and decides whether to try again or rethrow. AfterCall runs once in a
 * finally block whatever the outcome.
 */
using System;
using System.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Accepts calls on the IExtractionIntegrationStreamingServiceDynamic_ForWCF contract and
    /// forwards each one, by the same method name and argument, to InnerInterface. InnerInterface
    /// comes from the StandardServiceStubBase base, typed on
    /// IExtractionIntegrationStreamingService.
    /// </summary>
    public class ExtractionIntegrationStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase< IExtractionIntegrationStreamingService >, IExtractionIntegrationStreamingServiceDynamic_ForWCF
    {
        #region IExtractionIntegrationStreamingServiceDynamic_ForWCF Members
    
        /// <summary>
        /// IntegrationEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP IntegrationEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingEP13 parametresIntegration)
        {
            // BeforeCall sits outside the try/finally, so if it throws, AfterCall is not run for
            // this call.
            BeforeCall("IntegrationEchangePrestataireV13");
            // Counts the failed attempts handed to OnExceptionCall. The first failure is reported
            // with 0, a second with 1, and so on.
            int iRetryCall = 0;
            try
            {
                // This loop ends only by the return below or by the rethrow. How many attempts are
                // made is decided wholly by OnExceptionCall's answers.
                while (true)
                {
                    try
                    {
                        // The same parametresIntegration reference is passed again on every
                        // attempt. The result comes back unchanged to the caller.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP __result = InnerInterface.IntegrationEchangePrestataireV13(parametresIntegration);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        // Worked trace: the call fails, and OnExceptionCall(e, 0) returns true, so
                        // the counter becomes 1 and the call repeats. It fails again, and
                        // OnExceptionCall(e, 1) returns false, so the exception propagates.
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // rather than starting a new one.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after a success, a rethrow, or any number of retries.
                // It is not run once per attempt.
                AfterCall( "IntegrationEchangePrestataireV13" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP ExtractionEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingEP13 parametresExtraction)
        {
            // Same sequence as the V13 integration method: one BeforeCall, an attempt loop, one
            // AfterCall. Only the operation name and the types differ.
            BeforeCall("ExtractionEchangePrestataireV13");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The result type RetourExtractionStreamingEP is shared with the proxy's
                        // method of the same name. It is passed back as received.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP __result = InnerInterface.ExtractionEchangePrestataireV13(parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        // When OnExceptionCall returns true, the counter is bumped before
                        // continue, so the next failure reports a count one higher.
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                // The name given here matches the one given to BeforeCall above, so the two hooks
                // see the same operation name for this call.
                AfterCall( "ExtractionEchangePrestataireV13" );
            }
        }
    
        /// <summary>
        /// IntegrationEchangePrestataireCOFTW
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration)
        {
            // The COFTW integration uses its own parameter and return types,
            // ParametresIntegrationStreamingCOFTW and RetourIntegrationStreamingCOFTW.
            BeforeCall("IntegrationEchangePrestataireCOFTW");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // If InnerInterface returns null, null is returned to the caller as is.
                        // Only an exception leads to the retry path.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW __result = InnerInterface.IntegrationEchangePrestataireCOFTW(parametresIntegration);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                // Because this is a finally block, an exception thrown by AfterCall itself would
                // replace the result or the exception of the call.
                AfterCall( "IntegrationEchangePrestataireCOFTW" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            // Starts the COFTW extraction. Its parameter and return types are also used by the
            // Demat and Consolidation extraction methods below.
            BeforeCall("ExtractionEchangePrestataireCOFTW");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Forwards parametresExtraction unchanged to the inner object's method of
                        // the same name.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW __result = InnerInterface.ExtractionEchangePrestataireCOFTW(parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "ExtractionEchangePrestataireCOFTW" );
            }
        }
    
        /// <summary>
        /// IntegrationEchangePrestataireCOFTWDemat
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration)
        {
            // Takes and returns exactly the same types as IntegrationEchangePrestataireCOFTW. Only
            // the inner method called tells the two apart.
            BeforeCall("IntegrationEchangePrestataireCOFTWDemat");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Calls the Demat inner method, not the plain COFTW one, even though the
                        // argument type is the same.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW __result = InnerInterface.IntegrationEchangePrestataireCOFTWDemat(parametresIntegration);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "IntegrationEchangePrestataireCOFTWDemat" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            // Shares ParametresExtractionStreamingCOFTW and RetourExtractionStreamingCOFTW with
            // the COFTW and Consolidation extractions. The method name alone selects the
            // operation.
            BeforeCall("ExtractionEchangePrestataireCOFTWDemat");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The argument goes to the Demat extraction on the inner object.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW __result = InnerInterface.ExtractionEchangePrestataireCOFTWDemat(parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "ExtractionEchangePrestataireCOFTWDemat" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            // The third extraction method with this same signature. It differs from the two before
            // it only in the name it forwards to.
            BeforeCall("ExtractionEchangePrestataireCOFTWConsolidation");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The argument goes to the Consolidation extraction on the inner object.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW __result = InnerInterface.ExtractionEchangePrestataireCOFTWConsolidation(parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                // The operation name given to AfterCall is the same string as the one given to
                // BeforeCall for this method.
                AfterCall( "ExtractionEchangePrestataireCOFTWConsolidation" );
            }
        }

        #endregion
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Implements IExtractionIntegrationStreamingService on a SingleChannelProxyBase. Instead of
    /// calling an object, each method hands CallMethod the interface type, the operation name as a
    /// string, and a wrapped argument, then casts what comes back.
    /// </summary>
    public class IExtractionIntegrationStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IExtractionIntegrationStreamingService
    {
        /// <summary>
        /// Hands the caller, service provider and client context to the base. This class keeps no
        /// state of its own.
        /// </summary>
        public IExtractionIntegrationStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        #region IExtractionIntegrationStreamingService Members
    
        /// <summary>
        /// IntegrationEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP IntegrationEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingEP13 parametresIntegration)
        {
            // The retry pattern matches the adapter's, but the counter here is named __nRetryCall.
            BeforeCall("IntegrationEchangePrestataireV13");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Wraps the argument with its declared type,
                        // ParametresIntegrationStreamingEP13, and modifier None. The wrapper is
                        // rebuilt on each attempt inside the loop.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresIntegration = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresIntegration, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingEP13), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation is named by the string "IntegrationEchangePrestataireV13",
                        // so renaming the interface method is not caught by the compiler here. The
                        // returned object is cast to RetourIntegrationStreamingEP.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP) CallMethod(typeof(IExtractionIntegrationStreamingService), "IntegrationEchangePrestataireV13" , __parameter_parametresIntegration);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        // The catch also receives any InvalidCastException from the cast above,
                        // because the cast is inside the try. Such an exception goes to
                        // OnExceptionCall like a call failure.
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "IntegrationEchangePrestataireV13" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP ExtractionEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingEP13 parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireV13");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The declared type passed with the argument is
                        // ParametresExtractionStreamingEP13, the parameter type of this method.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresExtraction = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresExtraction, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingEP13), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null result passes the cast and is returned as null. A result of any
                        // other type throws, and the retry logic then handles it.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP) CallMethod(typeof(IExtractionIntegrationStreamingService), "ExtractionEchangePrestataireV13" , __parameter_parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs once per public call, even after several failed attempts.
                AfterCall( "ExtractionEchangePrestataireV13" );
            }
        }
    
        /// <summary>
        /// IntegrationEchangePrestataireCOFTW
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration)
        {
            BeforeCall("IntegrationEchangePrestataireCOFTW");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Packs parametresIntegration with the ParametresIntegrationStreamingCOFTW
                        // type for the COFTW integration.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresIntegration = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresIntegration, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The name string must stay the same as the interface method
                        // IntegrationEchangePrestataireCOFTW for CallMethod to get that name.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW) CallMethod(typeof(IExtractionIntegrationStreamingService), "IntegrationEchangePrestataireCOFTW" , __parameter_parametresIntegration);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "IntegrationEchangePrestataireCOFTW" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireCOFTW");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Packs parametresExtraction with the ParametresExtractionStreamingCOFTW
                        // type, as the Demat and Consolidation extractions also do.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresExtraction = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresExtraction, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only the name string "ExtractionEchangePrestataireCOFTW" sets this call
                        // apart from the Demat and Consolidation extractions that follow.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW) CallMethod(typeof(IExtractionIntegrationStreamingService), "ExtractionEchangePrestataireCOFTW" , __parameter_parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "ExtractionEchangePrestataireCOFTW" );
            }
        }
    
        /// <summary>
        /// IntegrationEchangePrestataireCOFTWDemat
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration)
        {
            BeforeCall("IntegrationEchangePrestataireCOFTWDemat");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The wrapper here is the same as in the COFTW integration. The two differ
                        // only in the name passed to CallMethod.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresIntegration = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresIntegration, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sends "IntegrationEchangePrestataireCOFTWDemat" as the operation name
                        // and casts the result to RetourIntegrationStreamingCOFTW.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW) CallMethod(typeof(IExtractionIntegrationStreamingService), "IntegrationEchangePrestataireCOFTWDemat" , __parameter_parametresIntegration);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "IntegrationEchangePrestataireCOFTWDemat" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireCOFTWDemat");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Same wrapper as in the other COFTW extractions: the argument, its
                        // declared type, and modifier None.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresExtraction = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresExtraction, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string "ExtractionEchangePrestataireCOFTWDemat" selects the Demat
                        // extraction among the three same-signature operations.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW) CallMethod(typeof(IExtractionIntegrationStreamingService), "ExtractionEchangePrestataireCOFTWDemat" , __parameter_parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "ExtractionEchangePrestataireCOFTWDemat" );
            }
        }
    
        /// <summary>
        /// ExtractionEchangesPrestataires
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireCOFTWConsolidation");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Wraps the argument exactly as the other COFTW extractions do.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_parametresExtraction = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresExtraction, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string "ExtractionEchangePrestataireCOFTWConsolidation" selects this
                        // operation, and the result is cast to RetourExtractionStreamingCOFTW.
                        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW __result =(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW) CallMethod(typeof(IExtractionIntegrationStreamingService), "ExtractionEchangePrestataireCOFTWConsolidation" , __parameter_parametresExtraction);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call in the finally block, so AfterCall runs even when the last
                // attempt rethrows.
                AfterCall( "ExtractionEchangePrestataireCOFTWConsolidation" );
            }
        }

        #endregion
   }
}
