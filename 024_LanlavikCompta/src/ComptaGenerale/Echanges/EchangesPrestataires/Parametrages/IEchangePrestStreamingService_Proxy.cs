    /*
     * Client proxy for the streaming import contract. ImporterFichier wraps paramImport with its
     * declared type and calls CallMethod against IEchangePrestStreamingService by method name. The
     * reply is cast to RetourImportFichier. As in the other proxies, BeforeCall and AfterCall
     * surround the call, and OnExceptionCall decides after each failure whether to try again.
     */
    using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages {

    public class IEchangePrestStreamingService_Proxy :
        Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestStreamingService {

        public IEchangePrestStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext) {
        }

        /// <summary>
        /// Unlike the IEchangePrestService methods, this returns a bare RetourImportFichier and not
        /// a BusinessResult wrapper.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourImportFichier ImporterFichier(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ImportFichierParam paramImport) {
            this.BeforeCall("ImporterFichier");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramImport, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ImportFichierParam));
                        // The cast is inside the try, so a reply of another type is handled like
                        // any failure and passed to OnExceptionCall.
                        return ((Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourImportFichier)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestStreamingService), "ImporterFichier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0})));
                    }
                    catch (System.Exception exc) {
                        // The counter starts at 0 and grows by one per accepted retry. A false
                        // answer ends the loop through the rethrow below.
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ImporterFichier");
            }
        }
    }
}
