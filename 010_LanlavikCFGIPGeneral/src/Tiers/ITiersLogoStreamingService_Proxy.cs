/*
 * Client-side proxy for the logo streaming service. Each of its two operations wraps its single
 * request object in a typed call parameter and sends it through CallMethod, naming
 * ITiersLogoStreamingService and the operation as a string. The result comes back as object and is
 * cast to ResponseSendFileStream or LogosTiersStreaming. BeforeCall and AfterCall bracket the
 * whole operation, and after every failure OnExceptionCall is asked whether to repeat the attempt.
 * The loop has no limit of its own.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    public class ITiersLogoStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.ITiersLogoStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        public ITiersLogoStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// The parameter object is sent as is and nothing here checks it, so a null parametre is
        /// wrapped and sent like any other value.
        /// </summary>
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistreLogoTiers(ParametreEnregistreLogoTierStreaming parametre) {
            this.BeforeCall("EnregistreLogoTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // 
                        //  method call parameters
                        // 
                        
                        SingleChannelCallParameter parametre_parameter = new  SingleChannelCallParameter(
                            parametre, 
                            typeof(ParametreEnregistreLogoTierStreaming), 
                            SingleChannelCallParameterModifier.None);

                        // The cast happens inside the inner try, so a failed cast goes through the
                        // same retry decision as a failed send.
                        Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream _result = ((Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream)(this.CallMethod(
                                            typeof(Lanlavik.CFGIP.General.Tiers.ITiersLogoStreamingService), 
                                            "EnregistreLogoTiers", 
                                            new SingleChannelCallParameter[] {
                                                parametre_parameter})));
                        
                        return _result;
                    }
                    catch (System.Exception e) {
                        // The count passed is the number of failures before this one, starting at
                        // 0 for the first.
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistreLogoTiers");
            }
        }
        
        /// <summary>
        /// Same frame as EnregistreLogoTiers; only the parameter type, the name string and the
        /// result cast differ.
        /// </summary>
        public virtual LogosTiersStreaming LireLogosTiers(ParametreLireLogosTiersStreaming parametre) {
            this.BeforeCall("LireLogosTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // 
                        //  method call parameters
                        // 
                        
                        SingleChannelCallParameter parametre_parameter = new  SingleChannelCallParameter(
                            parametre, 
                            typeof(ParametreLireLogosTiersStreaming), 
                            SingleChannelCallParameterModifier.None);

                        LogosTiersStreaming _result = ((LogosTiersStreaming)(this.CallMethod(
                                            typeof(Lanlavik.CFGIP.General.Tiers.ITiersLogoStreamingService), 
                                            "LireLogosTiers", 
                                            new SingleChannelCallParameter[] {
                                                parametre_parameter})));
                        
                        return _result;
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once per call, after the final attempt, whether that attempt returned or
                // threw.
                this.AfterCall("LireLogosTiers");
            }
        }
    }
}
