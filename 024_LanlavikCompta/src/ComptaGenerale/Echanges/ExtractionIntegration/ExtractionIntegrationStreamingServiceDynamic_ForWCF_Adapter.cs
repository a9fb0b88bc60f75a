/*
 * Exposes seven extraction and integration operations of IExtractionIntegrationStreamingService,
 * for the V13, COFTW, COFTWDemat and COFTWConsolidation exchanges, by forwarding each one to
 * InnerInterface from ServiceProxyBase. Every method takes one parameter object and returns the
 * inner call's result as is, after calling BeforeCall with its own name. A failed call is repeated
 * while OnExceptionCall returns true for the exception and the count of retries so far; otherwise
 * the exception is rethrown unchanged. AfterCall runs once from a finally block, after the final
 * return or rethrow.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Each method is a one-to-one pass-through tied together by name: the string given to
    /// BeforeCall and AfterCall matches the method and the InnerInterface member it calls. When a
    /// method is copied to add an operation, all three must be changed together.
    /// </summary>
    public class ExtractionIntegrationStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IExtractionIntegrationStreamingServiceDynamic_ForWCF>, IExtractionIntegrationStreamingService
    {
        /// <summary>
        /// The four arguments go straight to ServiceProxyBase; the class keeps no state of its own.
        /// </summary>
        public ExtractionIntegrationStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Takes ParametresIntegrationStreamingEP13 and returns RetourIntegrationStreamingEP, the
        /// types that set the V13 integration apart from the COFTW ones.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP IntegrationEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingEP13 parametresIntegration)
        {
            BeforeCall("IntegrationEchangePrestataireV13");
            try
            {
                // retryCount is what OnExceptionCall receives: 0 on the first failure, 1 on the
                // second, and so on.
                int retryCount = 0;
                // The loop is left only by a return or a rethrow; any limit on attempts comes from
                // OnExceptionCall.
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.IntegrationEchangePrestataireV13(parametresIntegration);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // Example: one failure accepted with retryCount 0, then success; the inner
                        // call runs twice, and the second result is returned.
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call to this method, not once per attempt.
                AfterCall("IntegrationEchangePrestataireV13");
            }
        }

        /// <summary>
        /// The V13 extraction takes ParametresExtractionStreamingEP13 and returns
        /// RetourExtractionStreamingEP, the same parameter object on each retry.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP ExtractionEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingEP13 parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireV13");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.ExtractionEchangePrestataireV13(parametresExtraction);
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
                AfterCall("ExtractionEchangePrestataireV13");
            }
        }

        /// <summary>
        /// The COFTW and COFTWDemat integrations take and return the same types, so only the method
        /// chosen separates them; passing parameters meant for one to the other still compiles.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration)
        {
            BeforeCall("IntegrationEchangePrestataireCOFTW");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.IntegrationEchangePrestataireCOFTW(parametresIntegration);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // True repeats the call with the same parametresIntegration; false
                        // rethrows the caught exception with its stack trace.
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("IntegrationEchangePrestataireCOFTW");
            }
        }

        /// <summary>
        /// The COFTW, COFTWDemat and COFTWConsolidation extractions all share
        /// ParametresExtractionStreamingCOFTW and RetourExtractionStreamingCOFTW, so the method
        /// name is the only thing that picks the operation.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireCOFTW");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.ExtractionEchangePrestataireCOFTW(parametresExtraction);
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
                AfterCall("ExtractionEchangePrestataireCOFTW");
            }
        }

        /// <summary>
        /// Same signature as IntegrationEchangePrestataireCOFTW; the BeforeCall and AfterCall names
        /// and the inner member must all read COFTWDemat.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration)
        {
            BeforeCall("IntegrationEchangePrestataireCOFTWDemat");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.IntegrationEchangePrestataireCOFTWDemat(parametresIntegration);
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
                AfterCall("IntegrationEchangePrestataireCOFTWDemat");
            }
        }

        /// <summary>
        /// Demat variant of the COFTW extraction, with an identical signature and retry wrapping.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireCOFTWDemat");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.ExtractionEchangePrestataireCOFTWDemat(parametresExtraction);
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
                AfterCall("ExtractionEchangePrestataireCOFTWDemat");
            }
        }

        /// <summary>
        /// Consolidation variant of the COFTW extraction; it has no matching integration method in
        /// this class.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction)
        {
            BeforeCall("ExtractionEchangePrestataireCOFTWConsolidation");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The inner member called must be the Consolidation one; calling a sibling
                        // with the same signature would compile without error.
                        var result = InnerInterface.ExtractionEchangePrestataireCOFTWConsolidation(parametresExtraction);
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
                // Runs once, after the final return or rethrow of the Consolidation extraction.
                AfterCall("ExtractionEchangePrestataireCOFTWConsolidation");
            }
        }
    }
}
