/*
 * Connects the streaming rejected-buffer-free file import contract in both directions, using one
 * call wrapper on each side. The first class exposes IEchangePrestStreamingService on top of a
 * base class parameterised by the _ForWCF interface. The second exposes the _ForWCF interface on
 * top of a stub base parameterised by the plain interface. Each forwarding method runs the same
 * sequence: BeforeCall, then a retry loop steered by OnExceptionCall, then AfterCall.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages {

    public class EchangePrestStreamingServiceDynamic_ForWCF_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestStreamingServiceDynamic_ForWCF>,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestStreamingService {

        public EchangePrestStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }

        /// <summary>
        /// Passes paramImport unchanged to InnerInterface.ImporterFichier and returns that result
        /// as is; this side converts nothing.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourImportFichier ImporterFichier(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ImportFichierParam paramImport) {
            this.BeforeCall("ImporterFichier");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ImporterFichier(paramImport);
                    }
                    catch (System.Exception exc) {
                        // Any exception from the inner call goes to OnExceptionCall with the count
                        // of earlier retries, which is 0 on the first failure and 1 on the second;
                        // true repeats the call and false ends the loop.
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, not once per retry, whether the call returned or
                // threw. It is skipped if BeforeCall itself throws, because BeforeCall sits
                // outside the try.
                this.AfterCall("ImporterFichier");
            }
        }
    }

    /// <summary>
    /// This is the mirror of the class above: it exposes the _ForWCF contract and forwards each
    /// call into the plain interface held by its base.
    /// </summary>
    public class EchangePrestStreamingService_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestStreamingService>,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestStreamingServiceDynamic_ForWCF {

        /// <summary>
        /// Uses the same hook name and the same retry sequence as the first adapter, so both
        /// directions report under "ImporterFichier".
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourImportFichier ImporterFichier(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ImportFichierParam paramImport) {
            this.BeforeCall("ImporterFichier");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ImporterFichier(paramImport);
                    }
                    catch (System.Exception exc) {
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
