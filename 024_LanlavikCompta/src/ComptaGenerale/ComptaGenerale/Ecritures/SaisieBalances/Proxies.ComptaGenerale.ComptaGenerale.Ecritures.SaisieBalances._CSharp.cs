/*
 * Carries the balance-entry streaming contract ISaisieBalanceStreamingService, with its two
 * operations, across the same three paths. A client adapter forwards to the WCF duplicate
 * interface, a server stub forwards from that interface to the plain implementation, and a
 * single-channel proxy sends each call by name through CallMethod. Each method runs BeforeCall,
 * then a loop that retries while OnExceptionCall returns true, then AfterCall in a finally block.
 * Arguments and results pass through the adapter and stub without change.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances
{
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;


    /// <summary>
    /// Defines the base class for a proxy returning the <see cref="ISaisieBalanceStreamingService"/> service interface.
    /// A dynamically created interface is defined in the WCF version of the library, with allows to manage a exact duplicate contract.
    /// This proxy is to be used with WCF.
    /// </summary>
    public class SaisieBalanceStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISaisieBalanceStreamingServiceDynamic_ForWCF>, ISaisieBalanceStreamingService
    {
        /// <summary>
        /// Hands the endpoint name, WCF configuration file, context and service provider to
        /// ServiceProxyBase, which supplies InnerInterface.
        /// </summary>
        public SaisieBalanceStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        /// <summary>
        /// Forwards the load parameters and returns the StreamResponse. A failure with index 0
        /// retried once becomes index 1 on the next failure, and the loop ends only on success or
        /// when OnExceptionCall returns false.
        /// </summary>
        public virtual StreamResponse ChargerBalancePourSaisie(ChargerBalanceSaisieParametersBase param)
        {
            this.BeforeCall("ChargerBalancePourSaisie");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerBalancePourSaisie(param);
                    }
                    catch (Exception _e)
                    {
                        // Retry decisions depend only on OnExceptionCall; a rethrow keeps the
                        // original stack trace.
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerBalancePourSaisie");
            }
        }

        /// <summary>
        /// Unlike the load call, this returns a ResponseBase rather than a StreamResponse, but it
        /// is wrapped the same way.
        /// </summary>
        public virtual ResponseBase EnregistrerBalanceSituation(EnregBalanceSituationStreamParameter param)
        {
            this.BeforeCall("EnregistrerBalanceSituation");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerBalanceSituation(param);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per call, after the last attempt.
                this.AfterCall("EnregistrerBalanceSituation");
            }
        }
    }

    /// <summary>
    /// This class is a server-stub for service based on the contract <see cref="ISaisieBalanceStreamingService"/>.
    /// </summary>
    public partial class SaisieBalanceStreamingService_Adapter : StandardServiceStubBase<ISaisieBalanceStreamingService>, ISaisieBalanceStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// Server-side mirror: the WCF-facing method calls the plain contract implementation held
        /// by StandardServiceStubBase.
        /// </summary>
        public virtual StreamResponse ChargerBalancePourSaisie(ChargerBalanceSaisieParametersBase param)
        {
            this.BeforeCall("ChargerBalancePourSaisie");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // A retry reruns the implementation with the same parameter object.
                        return this.InnerInterface.ChargerBalancePourSaisie(param);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerBalancePourSaisie");
            }
        }

        /// <summary>
        /// Passes the save parameter to the implementation and returns its ResponseBase to the WCF
        /// layer.
        /// </summary>
        public virtual ResponseBase EnregistrerBalanceSituation(EnregBalanceSituationStreamParameter param)
        {
            this.BeforeCall("EnregistrerBalanceSituation");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerBalanceSituation(param);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerBalanceSituation");
            }
        }
    }

    /// <summary>
    /// This proxy implement the service-contract ISaisieBalanceStreamingService and to be used on the client-side of the application in order to communicate with a custom WCF operation.
    /// </summary>
    public class ISaisieBalanceStreamingService_Proxy : SingleChannelProxyBase, ISaisieBalanceStreamingService
    {
        /// <summary>
        /// The three values go to SingleChannelProxyBase, which provides CallMethod.
        /// </summary>
        public ISaisieBalanceStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
        /// <summary>
        /// Wraps the argument in a SingleChannelCallParameter and names the operation as a string,
        /// then casts the untyped result.
        /// </summary>
        public virtual StreamResponse ChargerBalancePourSaisie(ChargerBalanceSaisieParametersBase param)
        {
            this.BeforeCall("ChargerBalancePourSaisie");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The declared type recorded is the base type
                        // ChargerBalanceSaisieParametersBase even when a derived instance is
                        // passed.
                        SingleChannelCallParameter _paramCallParameter = new SingleChannelCallParameter(param, typeof(ChargerBalanceSaisieParametersBase), SingleChannelCallParameterModifier.None);

                        // The name string must match an ISaisieBalanceStreamingService member by
                        // spelling. A failed cast to StreamResponse falls into the catch and may
                        // be retried.
                        return (StreamResponse)this.CallMethod(typeof(ISaisieBalanceStreamingService), "ChargerBalancePourSaisie", _paramCallParameter);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerBalancePourSaisie");
            }
        }

        public virtual ResponseBase EnregistrerBalanceSituation(EnregBalanceSituationStreamParameter param)
        {
            this.BeforeCall("EnregistrerBalanceSituation");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The parameter is described by its declared type
                        // EnregBalanceSituationStreamParameter with no modifier.
                        SingleChannelCallParameter _paramCallParameter = new SingleChannelCallParameter(param, typeof(EnregBalanceSituationStreamParameter), SingleChannelCallParameterModifier.None);

                        // The result is cast to ResponseBase inside the retry loop, so a cast
                        // failure reaches OnExceptionCall.
                        return (ResponseBase)this.CallMethod(typeof(ISaisieBalanceStreamingService), "EnregistrerBalanceSituation", _paramCallParameter);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call with the same name given to BeforeCall, after success or after
                // the final rethrow.
                this.AfterCall("EnregistrerBalanceSituation");
            }
        }
    }
}
