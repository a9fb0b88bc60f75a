/*
 * Wraps the two IEchangesTdbStreamingService operations, ExporterTDB with no argument and
 * ImporterTDB taking a StreamParameters, in the same three forms used for the non-streaming TDB
 * service. The ForWCF adapter exposes the streaming contract over an InnerInterface of the ForWCF
 * contract. The stub adapter does the reverse. The proxy dispatches by name through CallMethod.
 * Each method calls BeforeCall, retries while OnExceptionCall returns true for the caught
 * exception and the retry count, and calls AfterCall from a finally block.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
    /// <summary>
    /// Implements IEchangesTdbStreamingService by forwarding each call unchanged to InnerInterface
    /// from ServiceProxyBase and returning its result.
    /// </summary>
    public class EchangesTdbStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangesTdbStreamingServiceDynamic_ForWCF>, IEchangesTdbStreamingService
    {
        /// <summary>
        /// Passes the endpoint name, configuration file, context and service provider straight to
        /// ServiceProxyBase.
        /// </summary>
        public EchangesTdbStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Takes no input, so every retry repeats exactly the same call.
        /// </summary>
        public virtual RetourExporterTDB ExporterTDB()
        {
            BeforeCall("ExporterTDB");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.ExporterTDB();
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
                AfterCall("ExporterTDB");
            }
        }

        /// <summary>
        /// The same StreamParameters instance is handed to every attempt; nothing here rewinds or
        /// recreates it between attempts.
        /// </summary>
        public virtual RetourImporterTDB ImporterTDB(StreamParameters sauvegardeAImporter)
        {
            BeforeCall("ImporterTDB");
            try
            {
                // retryCount starts at 0 and grows by one for each failure that OnExceptionCall
                // accepts.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.ImporterTDB(sauvegardeAImporter);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // When OnExceptionCall returns false, the caught exception is rethrown as
                        // is; when it returns true, the loop calls ImporterTDB again.
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call to ImporterTDB, after success or after the rethrow.
                AfterCall("ImporterTDB");
            }
        }
    }

    /// <summary>
    /// Stub side: it implements the ForWCF streaming contract and forwards to an
    /// IEchangesTdbStreamingService InnerInterface from StandardServiceStubBase, with the same
    /// wrapping.
    /// </summary>
    public class EchangesTdbStreamingService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.IEchangesTdbStreamingService>, IEchangesTdbStreamingServiceDynamic_ForWCF
    {
        #region Contract: Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.IEchangesTdbStreamingService
        public virtual RetourExporterTDB ExporterTDB()
        {
            BeforeCall("ExporterTDB");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The result object is returned as received, with no conversion.
                        var result = InnerInterface.ExporterTDB();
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
                AfterCall("ExporterTDB");
            }
        }

        /// <summary>
        /// The stream parameter is forwarded as the same object on every attempt.
        /// </summary>
        public virtual RetourImporterTDB ImporterTDB(StreamParameters sauvegardeAImporter)
        {
            BeforeCall("ImporterTDB");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        var result = InnerInterface.ImporterTDB(sauvegardeAImporter);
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
                AfterCall("ImporterTDB");
            }
        }
        #endregion Contract: Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.IEchangesTdbStreamingService
    }

    /// <summary>
    /// Name-based proxy for the streaming contract: it hands CallMethod the interface type, the
    /// method name and any wrapped parameters, then casts the returned object.
    /// </summary>
    public class IEchangesTdbStreamingService_Proxy : SingleChannelProxyBase, IEchangesTdbStreamingService
    {
        public IEchangesTdbStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual RetourExporterTDB ExporterTDB()
        {
            BeforeCall("ExporterTDB");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // With no arguments, CallMethod gets only the interface type and the name.
                        // A non-null result of another type throws InvalidCastException inside the
                        // try and goes to OnExceptionCall.
                        var result = (RetourExporterTDB) CallMethod(typeof (IEchangesTdbStreamingService), "ExporterTDB");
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
                AfterCall("ExporterTDB");
            }
        }

        public virtual RetourImporterTDB ImporterTDB(StreamParameters sauvegardeAImporter)
        {
            BeforeCall("ImporterTDB");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The parameter type is stated explicitly as StreamParameters with the In
                        // modifier, and it is rebuilt on each attempt around the same object.
                        var param_sauvegardeAImporter = new SingleChannelCallParameter(sauvegardeAImporter, typeof(StreamParameters), SingleChannelCallParameterModifier.In);
                        // The name string must match ImporterTDB on IEchangesTdbStreamingService;
                        // a null result passes the cast unchanged.
                        var result = (RetourImporterTDB) CallMethod(typeof (IEchangesTdbStreamingService), "ImporterTDB", param_sauvegardeAImporter);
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
                AfterCall("ImporterTDB");
            }
        }
    }
}
