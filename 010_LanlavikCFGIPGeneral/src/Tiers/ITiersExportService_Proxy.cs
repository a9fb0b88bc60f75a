/*
 * Client-side proxy that turns each ITiersExportService call into a CallMethod request on a single
 * channel. Each request names the interface type, gives the method name as a string and carries an
 * array of typed parameters. Every method follows one shape: BeforeCall once, then a loop that
 * builds the parameters, sends the call and casts the returned object. After each failure
 * OnExceptionCall decides whether to try again, and AfterCall runs once in a finally block. Only a
 * return or a rethrow leaves the loop, so OnExceptionCall alone decides how many attempts are
 * made.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Implements ITiersExportService, so callers reach it through the interface. Every member is
    /// virtual, so a subclass can wrap or replace a single call and still keep the same retry
    /// frame.
    /// </summary>
    public class ITiersExportService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.ITiersExportService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Keeps no state of its own; all three arguments go unchanged to the base constructor.
        /// </summary>
        public ITiersExportService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<TiersExport> LireTiersExport(System.Guid tiersId, Lanlavik.Data.ConnectBase connexion) {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call. Once it returns, the finally runs AfterCall exactly once, however many
            // attempts follow.
            this.BeforeCall("LireTiersExport");
            // Counts the failures so far: the first failure reaches OnExceptionCall as 0, the
            // second as 1, and so on.
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // 
                        //  method call parameters
                        // 
                        
                        SingleChannelCallParameter tiersId_parameter = new  SingleChannelCallParameter(
                            tiersId, 
                            typeof(System.Guid), 
                            SingleChannelCallParameterModifier.None);
                        // Each parameter records the declared type rather than the runtime type of
                        // the value. The parameters are built again inside the loop on every
                        // attempt.
                        SingleChannelCallParameter connexion_parameter = new  SingleChannelCallParameter(
                            connexion, 
                            typeof(Lanlavik.Data.ConnectBase), 
                            SingleChannelCallParameterModifier.None);

                        // CallMethod finds its target by interface type plus the name string. That
                        // string must match the ITiersExportService member exactly, and the array
                        // must follow its parameter order. The cast is inside the try, so a result
                        // of another type raises an InvalidCastException that goes through the
                        // same retry decision.
                        Lanlavik.Data.BusinessResult<TiersExport> _result = ((Lanlavik.Data.BusinessResult<TiersExport>)(this.CallMethod(
                                            typeof(Lanlavik.CFGIP.General.Tiers.ITiersExportService), 
                                            "LireTiersExport", 
                                            new SingleChannelCallParameter[] {
                                                tiersId_parameter, 
                                                connexion_parameter})));
                        
                        return _result;
                    }
                    catch (System.Exception e) {
                        // A true answer repeats the whole attempt with the same arguments; a false
                        // answer falls through to the rethrow.
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        // A bare throw keeps the original exception and its stack trace for the
                        // caller.
                        throw;
                    }
                }
            }
            finally {
                // The same name string appears in BeforeCall, CallMethod and AfterCall, so
                // renaming the operation means changing all three.
                this.AfterCall("LireTiersExport");
            }
        }
        
        /// <summary>
        /// Same frame as LireTiersExport; only the first parameter, the name string and the result
        /// cast differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreTiersExport(TiersExport tiersExport, Lanlavik.Data.ConnectBase connexion) {
            this.BeforeCall("EnregistreTiersExport");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // 
                        //  method call parameters
                        // 
                        
                        SingleChannelCallParameter tiersExport_parameter = new  SingleChannelCallParameter(
                            tiersExport, 
                            typeof(TiersExport), 
                            SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter connexion_parameter = new  SingleChannelCallParameter(
                            connexion, 
                            typeof(Lanlavik.Data.ConnectBase), 
                            SingleChannelCallParameterModifier.None);

                        Lanlavik.Data.BusinessResult _result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(
                                            typeof(Lanlavik.CFGIP.General.Tiers.ITiersExportService), 
                                            "EnregistreTiersExport", 
                                            new SingleChannelCallParameter[] {
                                                tiersExport_parameter, 
                                                connexion_parameter})));
                        
                        return _result;
                    }
                    catch (System.Exception e) {
                        // For a save, a true answer means the same tiersExport and connexion are
                        // sent again.
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistreTiersExport");
            }
        }
        
        /// <summary>
        /// Takes only the identifier, so the array sent to CallMethod holds a single parameter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerTiersExport(System.Guid tiersId) {
            this.BeforeCall("SupprimerTiersExport");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // 
                        //  method call parameters
                        // 
                        
                        SingleChannelCallParameter tiersId_parameter = new  SingleChannelCallParameter(
                            tiersId, 
                            typeof(System.Guid), 
                            SingleChannelCallParameterModifier.None);

                        Lanlavik.Data.BusinessResult _result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(
                                            typeof(Lanlavik.CFGIP.General.Tiers.ITiersExportService), 
                                            "SupprimerTiersExport", 
                                            new SingleChannelCallParameter[] {
                                                tiersId_parameter})));
                        
                        return _result;
                    }
                    catch (System.Exception e) {
                        // A retry here sends the same delete request for the same tiersId again.
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerTiersExport");
            }
        }
    }
}
