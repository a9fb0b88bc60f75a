/*
 * Connects the plain IFileSQLServerStreamingService interface with the WCF contract
 * IFileSQLServerStreamingServiceDynamic_ForWCF, in both directions, and adds a channel proxy.
 * FileSQLServerStreamingServiceDynamic_ForWCF_Adapter is built from an endpoint configuration name
 * and a configuration file path; it implements the plain interface and forwards to the
 * InnerInterface of a ServiceProxyBase typed on the WCF contract.
 * FileSQLServerStreamingService_Adapter implements the WCF contract and forwards to a
 * StandardServiceStubBase typed on the plain interface. IFileSQLServerStreamingService_Proxy
 * dispatches by method name through SingleChannelProxyBase.CallMethod. Every method runs
 * BeforeCall, then a retry loop governed by OnExceptionCall, then AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL {
    using System;
    
    
    /// <summary>
    ///IFileSQLServerStreamingService のインターフェイス
    /// </summary>
    public class FileSQLServerStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.Common.StreamingSQL.IFileSQLServerStreamingServiceDynamic_ForWCF>, IFileSQLServerStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        ///インスタンスを生成する
        /// </summary>
        /// <param name="wcfFileConfig">WCF 設定ファイルのパス</param>
        /// <param name="context">呼び出しコンテキスト</param>
        public FileSQLServerStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        ///EnvoiFichier
        /// </summary>
        /// <param name="parameterSendFileStream">タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream" のオブジェクト</returns>
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnvoiFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream parameterSendFileStream) {
            // BeforeCall sits outside the try block, so AfterCall is skipped if BeforeCall throws.
            // Once BeforeCall returns, AfterCall runs exactly once for this call, however many
            // attempts follow.
            this.BeforeCall("EnvoiFichier");
            // Counts the failed attempts so far and is handed to OnExceptionCall: 0 on the first
            // failure, 1 on the second, and so on.
            int callCount = 0;
            try {
                // The loop itself has no bound. It ends only when an attempt returns or
                // OnExceptionCall returns false, so the retry limit lives entirely in
                // OnExceptionCall.
                for (; ; ) {
                    try {
                        return this.InnerInterface.EnvoiFichier(parameterSendFileStream);
                    }
                    catch (System.Exception callException) {
                        // Example: the first attempt throws and OnExceptionCall(ex, 0) returns
                        // true, so callCount becomes 1 and EnvoiFichier is called again. If that
                        // attempt succeeds, its result is returned, and BeforeCall and AfterCall
                        // have each run once across both attempts.
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace. The finally block still calls AfterCall before the exception
                            // leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Also runs when OnExceptionCall itself throws, since that call sits inside this
                // try.
                this.AfterCall("EnvoiFichier");
            }
        }
        
        /// <summary>
        ///RecupereFichier
        /// </summary>
        /// <param name="param">タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream" のオブジェクト</returns>
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream RecupereFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream param) {
            // Repeats the EnvoiFichier pattern. The compiler does not check the operation name
            // strings, so a rename of the method must update them by hand.
            this.BeforeCall("RecupereFichier");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.RecupereFichier(param);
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
                this.AfterCall("RecupereFichier");
            }
        }
    }
    
    /// <summary>
    /// Mirrors the adapter above. It implements the WCF contract and forwards each operation to
    /// InnerInterface of a StandardServiceStubBase typed on the plain interface, using the same
    /// BeforeCall, retry and AfterCall framing.
    /// </summary>
    public class FileSQLServerStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.Common.StreamingSQL.IFileSQLServerStreamingService>, IFileSQLServerStreamingServiceDynamic_ForWCF {
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnvoiFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream parameterSendFileStream) {
            this.BeforeCall("EnvoiFichier");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Any exception thrown by the inner implementation is offered to
                        // OnExceptionCall, not only transport failures. A retry here therefore
                        // runs the implementation's EnvoiFichier again with the same argument.
                        return this.InnerInterface.EnvoiFichier(parameterSendFileStream);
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
                this.AfterCall("EnvoiFichier");
            }
        }
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream RecupereFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream param) {
            this.BeforeCall("RecupereFichier");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.RecupereFichier(param);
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
                this.AfterCall("RecupereFichier");
            }
        }
    }
    
    /// <summary>
    /// Holds no typed inner interface. Each method names the target operation by string and passes
    /// its arguments to CallMethod of SingleChannelProxyBase, whose caller comes from the
    /// constructor.
    /// </summary>
    public class IFileSQLServerStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IFileSQLServerStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        public IFileSQLServerStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnvoiFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream parameterSendFileStream) {
            this.BeforeCall("EnvoiFichier");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Wraps the argument with its declared parameter type and the modifier
                        // None. Because this sits inside the loop, each attempt builds a new
                        // wrapper around the same parameterSendFileStream reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parameterSendFileStream, typeof(Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast is inside the try. If CallMethod returns an object of another
                        // type, the InvalidCastException goes through OnExceptionCall like any
                        // call failure and may be retried.
                        return ((Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.IFileSQLServerStreamingService), "EnvoiFichier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p1})));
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
                this.AfterCall("EnvoiFichier");
            }
        }
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream RecupereFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream param) {
            this.BeforeCall("RecupereFichier");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Here the declared type is ParameterReceiveFileStream. This typeof and
                        // the name given to CallMethod describe RecupereFichier, so they change
                        // with its signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.IFileSQLServerStreamingService), "RecupereFichier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p1})));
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
                this.AfterCall("RecupereFichier");
            }
        }
    }
}
