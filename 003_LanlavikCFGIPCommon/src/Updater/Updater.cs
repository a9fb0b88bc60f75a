/*
 * Connects the plain IUpdaterService with the WCF contract IUpdaterServiceDynamic_ForWCF for two
 * operations. ObtientLesFichiersParametres takes a Version and a list of string-to-bool pairs and
 * returns a BusinessResult over an IEnumerable of ParamUpdate. TraiteLesFichiersParams takes an
 * IEnumerable of ParamUpdate, a Version and a bool and returns a plain BusinessResult.
 * UpdaterServiceDynamic_ForWCF_Adapter exposes the plain interface over a ServiceProxyBase typed
 * on the WCF contract, and UpdaterService_Adapter exposes the WCF contract over a
 * StandardServiceStubBase typed on the plain interface. IUpdaterService_Proxy sends each argument
 * through SingleChannelProxyBase.CallMethod. All of them share the BeforeCall, retry via
 * OnExceptionCall, then AfterCall sequence.
 */
namespace Lanlavik.CFGIP.Common.Updater {
    using System;
    
    
    /// <summary>
    ///IUpdaterService のインターフェイス
    /// </summary>
    public class UpdaterServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.Common.Updater.IUpdaterServiceDynamic_ForWCF>, IUpdaterService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        ///インスタンスを生成する
        /// </summary>
        /// <param name="wcfFileConfig">WCF 設定ファイルのパス</param>
        /// <param name="context">呼び出しコンテキスト</param>
        public UpdaterServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        ///ObtientLesFichiersParametres
        /// </summary>
        /// <param name="versionCourante">タイプ "System.Version" のオブジェクト</param>
        /// <param name="droits">タイプ "System.Collections.Generic.List`1[System.Collections.Generic.KeyValuePair`2[System.String,System.Boolean]]" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.Data.BusinessResult`1[System.Collections.Generic.IEnumerable`1[Lanlavik.CFGIP.Common.Updater.ParamUpdate]]" のオブジェクト</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate>> ObtientLesFichiersParametres(System.Version versionCourante, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> droits) {
            // The same operation name is given to BeforeCall here and to AfterCall in the finally
            // block, so both hooks see one label for the whole call, retries included.
            this.BeforeCall("ObtientLesFichiersParametres");
            // Failed attempts so far; it is 0 when the first exception reaches OnExceptionCall.
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Both arguments go to InnerInterface as the same references on every
                        // attempt.
                        return this.InnerInterface.ObtientLesFichiersParametres(versionCourante, droits);
                    }
                    catch (System.Exception callException) {
                        // Example: the first attempt throws and OnExceptionCall(ex, 0) returns
                        // false. callCount stays 0, the exception is rethrown, and AfterCall still
                        // runs once before it reaches the caller.
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            // Rethrows without wrapping, preserving the stack trace of the inner
                            // failure.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs whether the loop ended by returning or by rethrowing.
                this.AfterCall("ObtientLesFichiersParametres");
            }
        }
        
        /// <summary>
        ///TraiteLesFichiersParams
        /// </summary>
        /// <param name="fichiersTraites">タイプ "System.Collections.Generic.IEnumerable`1[Lanlavik.CFGIP.Common.Updater.ParamUpdate]" のオブジェクト</param>
        /// <param name="versionCourante">タイプ "System.Version" のオブジェクト</param>
        /// <param name="estUneListeDeTest">タイプ "System.Boolean" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.Data.BusinessResult" のオブジェクト</returns>
        public virtual Lanlavik.Data.BusinessResult TraiteLesFichiersParams(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate> fichiersTraites, System.Version versionCourante, bool estUneListeDeTest) {
            // The adapter does not branch on estUneListeDeTest. It passes the flag through
            // unchanged and only frames the call with the hooks and the retry loop.
            this.BeforeCall("TraiteLesFichiersParams");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.TraiteLesFichiersParams(fichiersTraites, versionCourante, estUneListeDeTest);
                    }
                    catch (System.Exception callException) {
                        // A true result sends control back to the top of the for loop, which calls
                        // TraiteLesFichiersParams again with the same three arguments.
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TraiteLesFichiersParams");
            }
        }
    }
    
    /// <summary>
    ///IUpdaterService のインターフェイス
    /// </summary>
    public class UpdaterService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.Common.Updater.IUpdaterService>, IUpdaterServiceDynamic_ForWCF {
        
        /// <summary>
        ///ObtientLesFichiersParametres
        /// </summary>
        /// <param name="versionCourante">タイプ "System.Version" のオブジェクト</param>
        /// <param name="droits">タイプ "System.Collections.Generic.List`1[System.Collections.Generic.KeyValuePair`2[System.String,System.Boolean]]" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.Data.BusinessResult`1[System.Collections.Generic.IEnumerable`1[Lanlavik.CFGIP.Common.Updater.ParamUpdate]]" のオブジェクト</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate>> ObtientLesFichiersParametres(System.Version versionCourante, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> droits) {
            // On this stub, the inner target is the plain IUpdaterService of
            // StandardServiceStubBase. The retry loop therefore repeats the implementation's own
            // ObtientLesFichiersParametres whenever OnExceptionCall returns true.
            this.BeforeCall("ObtientLesFichiersParametres");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.ObtientLesFichiersParametres(versionCourante, droits);
                    }
                    catch (System.Exception callException) {
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtientLesFichiersParametres");
            }
        }
        
        /// <summary>
        ///TraiteLesFichiersParams
        /// </summary>
        /// <param name="fichiersTraites">タイプ "System.Collections.Generic.IEnumerable`1[Lanlavik.CFGIP.Common.Updater.ParamUpdate]" のオブジェクト</param>
        /// <param name="versionCourante">タイプ "System.Version" のオブジェクト</param>
        /// <param name="estUneListeDeTest">タイプ "System.Boolean" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.Data.BusinessResult" のオブジェクト</returns>
        public virtual Lanlavik.Data.BusinessResult TraiteLesFichiersParams(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate> fichiersTraites, System.Version versionCourante, bool estUneListeDeTest) {
            this.BeforeCall("TraiteLesFichiersParams");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Exceptions raised by the implementation, including business failures,
                        // reach OnExceptionCall here before anything else sees them.
                        return this.InnerInterface.TraiteLesFichiersParams(fichiersTraites, versionCourante, estUneListeDeTest);
                    }
                    catch (System.Exception callException) {
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TraiteLesFichiersParams");
            }
        }
    }
    
    /// <summary>
    /// Does not go through the WCF contract. Each method lists its arguments as
    /// SingleChannelCallParameter values and asks CallMethod to run the IUpdaterService operation
    /// of the given name.
    /// </summary>
    public class IUpdaterService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IUpdaterService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Hands the caller, service provider and client context to SingleChannelProxyBase
        /// unchanged.
        /// </summary>
        public IUpdaterService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate>> ObtientLesFichiersParametres(System.Version versionCourante, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> droits) {
            this.BeforeCall("ObtientLesFichiersParametres");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Arguments are wrapped one per parameter in signature order, p1 then p2,
                        // each with its declared type. For droits, that type is the closed generic
                        // List<KeyValuePair<string, bool>>, whatever the runtime type of the
                        // object passed.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionCourante, typeof(System.Version), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(droits, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast names the full generic type
                        // BusinessResult<IEnumerable<ParamUpdate>>. Being inside the try, a result
                        // of another type reaches OnExceptionCall as an InvalidCastException.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate>>)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.Updater.IUpdaterService), "ObtientLesFichiersParametres", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p1,
                                    p2})));
                    }
                    catch (System.Exception callException) {
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtientLesFichiersParametres");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult TraiteLesFichiersParams(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate> fichiersTraites, System.Version versionCourante, bool estUneListeDeTest) {
            this.BeforeCall("TraiteLesFichiersParams");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Three wrappers in signature order: fichiersTraites declared as
                        // IEnumerable<ParamUpdate>, versionCourante as Version and
                        // estUneListeDeTest as bool. The array below lists them in the same order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(fichiersTraites, typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionCourante, typeof(System.Version), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estUneListeDeTest, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult, which matches the declared
                        // return type of TraiteLesFichiersParams.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.Updater.IUpdaterService), "TraiteLesFichiersParams", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p1,
                                    p2,
                                    p3})));
                    }
                    catch (System.Exception callException) {
                        // Example: OnExceptionCall returns true for count 0, so callCount becomes
                        // 1. The three wrappers are rebuilt and CallMethod runs again, and if it
                        // succeeds, its BusinessResult is returned.
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the call once, after the last attempt.
                this.AfterCall("TraiteLesFichiersParams");
            }
        }
    }
}
