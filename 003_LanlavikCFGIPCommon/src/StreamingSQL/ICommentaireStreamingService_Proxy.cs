/*
 * Sends the four ICommentaireStreamingService operations through a single channel. Each method
 * wraps its one parameter object in a SingleChannelCallParameter carrying the declared parameter
 * type, then asks CallMethod on SingleChannelProxyBase to run the interface method named by a
 * string. It casts the returned object to StreamResponse for ChargerCommentaire and
 * ChargerListeCommentaire, and to ResponseBase for SupprimerCommentaire and
 * EnregistrerCommentaire. Every call runs BeforeCall first and AfterCall last. A failed attempt is
 * repeated while OnExceptionCall returns true for the exception and the count of earlier failures.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL {
    using System;
    
    
    public class ICommentaireStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICommentaireStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase; the class declares no fields of its own.
        /// </summary>
        public ICommentaireStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters) {
            this.BeforeCall("ChargerCommentaire");
            // Starts at 0 on every call, so the count passed to OnExceptionCall never includes
            // failures from an earlier call.
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        // The typeof names the declared type CommentaireStreamParameters, whatever
                        // the runtime type of the argument. ChargerListeCommentaire declares
                        // CommentaireListeStreamParameters instead.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(unCommentaireStreamParameters, typeof(Lanlavik.CFGIP.Common.CommentaireStreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast to StreamResponse happens inside the try, so a cast failure is
                        // treated like any other failed attempt.
                        return ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.ICommentaireStreamingService), "ChargerCommentaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p1})));
                    }
                    catch (System.Exception callException) {
                        // Example: two failures and then a success. OnExceptionCall is asked with
                        // 0 and then 1, and both times returns true. The third CallMethod returns,
                        // and the caller gets that result once AfterCall has run.
                        if (this.OnExceptionCall(callException, callCount)) {
                            callCount = (callCount + 1);
                        }
                        else {
                            // Keeps the original stack trace of the failure that OnExceptionCall
                            // declined to retry.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCommentaire");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeCommentaire(Lanlavik.CFGIP.Common.CommentaireListeStreamParameters unCommentaireStreamParameters) {
            this.BeforeCall("ChargerListeCommentaire");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(unCommentaireStreamParameters, typeof(Lanlavik.CFGIP.Common.CommentaireListeStreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.ICommentaireStreamingService), "ChargerListeCommentaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                this.AfterCall("ChargerListeCommentaire");
            }
        }
        
        /// <summary>
        /// Returns ResponseBase rather than StreamResponse, so its cast differs from the two
        /// Charger methods, though its parameter type matches ChargerCommentaire.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters) {
            this.BeforeCall("SupprimerCommentaire");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(unCommentaireStreamParameters, typeof(Lanlavik.CFGIP.Common.CommentaireStreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.ICommentaireStreamingService), "SupprimerCommentaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                this.AfterCall("SupprimerCommentaire");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters) {
            this.BeforeCall("EnregistrerCommentaire");
            int callCount = 0;
            try {
                for (; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(unCommentaireStreamParameters, typeof(Lanlavik.CFGIP.Common.CommentaireStreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // ChargerCommentaire, SupprimerCommentaire and EnregistrerCommentaire send
                        // identical parameter arrays to CallMethod, so the name string is the only
                        // thing telling these operations apart.
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(Lanlavik.CFGIP.Common.StreamingSQL.ICommentaireStreamingService), "EnregistrerCommentaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                this.AfterCall("EnregistrerCommentaire");
            }
        }
    }
}
