    /*
     * Client proxy for loading a rejected-file buffer over a single channel.
     * ChargerTamponFichierRejet wraps its one parameter with its declared type and calls
     * CallMethod by method name against ITamponFichierRejetStreamingService. It then casts the
     * reply to FichierRejetStreamResponse. BeforeCall and AfterCall surround the call, and
     * OnExceptionCall controls the retries.
     */
    using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet {

    public class ITamponFichierRejetStreamingService_Proxy :
        Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet.ITamponFichierRejetStreamingService {

        public ITamponFichierRejetStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext) {
        }

        /// <summary>
        /// Returns FichierRejetStreamResponse directly and not inside a BusinessResult. The only
        /// parameter goes at position 0, typed as ParamChargerFichierRejet.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.FichierRejetStreamResponse ChargerTamponFichierRejet(Lanlavik.Compta.ComptaGenerale.Echanges.ParamChargerFichierRejet paramChargerTamponFichierRejet) {
            this.BeforeCall("ChargerTamponFichierRejet");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramChargerTamponFichierRejet, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.ParamChargerFichierRejet));
                        return ((Lanlavik.Compta.ComptaGenerale.Echanges.FichierRejetStreamResponse)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet.ITamponFichierRejetStreamingService), "ChargerTamponFichierRejet", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0})));
                    }
                    catch (System.Exception exc) {
                        // The counter passed here starts at 0 for each public call. It is local to
                        // this call and is not shared with other calls.
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            // Rethrows the last failure with its stack trace once OnExceptionCall
                            // returns false.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call after success or the final rethrow, not after each
                // retry.
                this.AfterCall("ChargerTamponFichierRejet");
            }
        }
    }
}
