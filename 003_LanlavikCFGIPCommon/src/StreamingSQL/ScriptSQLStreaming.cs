/*
 * Connects the plain IScriptSQLStreamingService with the WCF contract
 * IScriptSQLStreamingServiceDynamic_ForWCF for ExecuterScript and XMLVersBdd, both returning a
 * ResponseBase. ScriptSQLStreamingServiceDynamic_ForWCF_Adapter takes an endpoint configuration
 * name and a configuration file path, and implements the plain interface over a ServiceProxyBase
 * typed on the WCF contract. ScriptSQLStreamingService_Adapter implements the WCF contract over a
 * StandardServiceStubBase typed on the plain interface. IScriptSQLStreamingService_Proxy
 * dispatches by method name through SingleChannelProxyBase.CallMethod. In every method, BeforeCall
 * opens the call, OnExceptionCall decides after each failure whether to try again, and AfterCall
 * closes the call in a finally block.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL {
    using System;
    
    
    /// <summary>
    ///IScriptSQLStreamingService のインターフェイス
    /// </summary>
    public class ScriptSQLStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.Common.StreamingSQL.IScriptSQLStreamingServiceDynamic_ForWCF>, IScriptSQLStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        ///インスタンスを生成する
        /// </summary>
        /// <param name="wcfFileConfig">WCF 設定ファイルのパス</param>
        /// <param name="context">呼び出しコンテキスト</param>
        public ScriptSQLStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        ///ExecuterScript
        /// </summary>
        /// <param name="scriptStream">タイプ "Lanlavik.ServiceModel.Streaming.StreamParameters" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.ServiceModel.Streaming.ResponseBase" のオブジェクト</returns>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase ExecuterScript(Lanlavik.ServiceModel.Streaming.StreamParameters scriptStream) {
            // BeforeCall and AfterCall receive the same name string. The compiler does not tie it
            // to the method, so it must be edited along with any rename.
            this.BeforeCall("ExecuterScript");
            // Raised only after OnExceptionCall agrees to retry, so it never counts the attempt
            // that succeeds.
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // Every attempt forwards the same scriptStream reference, and the
                        // ResponseBase is returned as is, without inspection here.
                        return this.InnerInterface.ExecuterScript(scriptStream);
                    }
                    catch (System.Exception callException) {
                        // Example: suppose OnExceptionCall returns true for counts 0 and 1 but
                        // false for 2. ExecuterScript is then tried three times, and the third
                        // exception is rethrown.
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
                // Runs after both a returned result and a rethrown exception, so work paired with
                // BeforeCall is closed on both paths.
                this.AfterCall("ExecuterScript");
            }
        }
        
        /// <summary>
        ///XMLVersBdd
        /// </summary>
        /// <param name="fichierXML">タイプ "Lanlavik.CFGIP.Common.StreamAvecTexte" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.ServiceModel.Streaming.ResponseBase" のオブジェクト</returns>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase XMLVersBdd(Lanlavik.CFGIP.Common.StreamAvecTexte fichierXML) {
            // Takes a StreamAvecTexte but is wrapped exactly like ExecuterScript, including the
            // retry rule.
            this.BeforeCall("XMLVersBdd");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.XMLVersBdd(fichierXML);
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
                this.AfterCall("XMLVersBdd");
            }
        }
    }
    
    /// <summary>
    /// Mirrors the adapter above. It exposes the WCF contract and forwards to InnerInterface of a
    /// StandardServiceStubBase typed on the plain IScriptSQLStreamingService, so exceptions from
    /// the implementation itself also reach OnExceptionCall.
    /// </summary>
    public class ScriptSQLStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.Common.StreamingSQL.IScriptSQLStreamingService>, IScriptSQLStreamingServiceDynamic_ForWCF {
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase ExecuterScript(Lanlavik.ServiceModel.Streaming.StreamParameters scriptStream) {
            this.BeforeCall("ExecuterScript");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.ExecuterScript(scriptStream);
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
                this.AfterCall("ExecuterScript");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase XMLVersBdd(Lanlavik.CFGIP.Common.StreamAvecTexte fichierXML) {
            this.BeforeCall("XMLVersBdd");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        return this.InnerInterface.XMLVersBdd(fichierXML);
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
                this.AfterCall("XMLVersBdd");
            }
        }
    }
    
    /// <summary>
    /// Uses no WCF contract type. Each method sends the operation name and a one-element
    /// SingleChannelCallParameter array to CallMethod, together with
    /// typeof(IScriptSQLStreamingService).
    /// </summary>
    public class IScriptSQLStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IScriptSQLStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        public IScriptSQLStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase ExecuterScript(Lanlavik.ServiceModel.Streaming.StreamParameters scriptStream) {
            this.BeforeCall("ExecuterScript");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // The declared type is the streaming StreamParameters. Because the wrapper
                        // is built inside the loop, each attempt gets a new
                        // SingleChannelCallParameter over the same scriptStream.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(scriptStream, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast to ResponseBase is inside the try, so a result of another type
                        // becomes an InvalidCastException handed to OnExceptionCall.
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.IScriptSQLStreamingService), "ExecuterScript", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                this.AfterCall("ExecuterScript");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase XMLVersBdd(Lanlavik.CFGIP.Common.StreamAvecTexte fichierXML) {
            this.BeforeCall("XMLVersBdd");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // The declared type here is StreamAvecTexte, so this typeof follows the
                        // XMLVersBdd signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(fichierXML, typeof(Lanlavik.CFGIP.Common.StreamAvecTexte), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.IScriptSQLStreamingService), "XMLVersBdd", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                this.AfterCall("XMLVersBdd");
            }
        }
    }
}
