/*
 * Connects the rejected-file buffer streaming contract in both directions. The first class exposes
 * ITamponFichierRejetStreamingService on a base parameterised by the _ForWCF interface. The second
 * exposes ITamponFichierRejetStreamingServiceDynamic_ForWCF on a stub base parameterised by the
 * plain interface. Both forward ChargerTamponFichierRejet to their base's InnerInterface without
 * changing the argument or the result. Each forwarding call is surrounded by BeforeCall and
 * AfterCall, and failures are retried while OnExceptionCall returns true.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet {

    /// <summary>
    /// Offers the plain interface to callers and forwards every call to the inner object supplied
    /// through ServiceProxyBase.
    /// </summary>
    public class TamponFichierRejetStreamingServiceDynamic_ForWCF_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet.ITamponFichierRejetStreamingServiceDynamic_ForWCF>,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet.ITamponFichierRejetStreamingService {

        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the client context and
        /// the service provider to the base constructor unchanged.
        /// </summary>
        public TamponFichierRejetStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }

        /// <summary>
        /// Hands paramChargerTamponFichierRejet to the inner object and returns its
        /// FichierRejetStreamResponse as received.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.FichierRejetStreamResponse ChargerTamponFichierRejet(Lanlavik.Compta.ComptaGenerale.Echanges.ParamChargerFichierRejet paramChargerTamponFichierRejet) {
            this.BeforeCall("ChargerTamponFichierRejet");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ChargerTamponFichierRejet(paramChargerTamponFichierRejet);
                    }
                    catch (System.Exception exc) {
                        // Receives the exception and the number of retries already made, starting
                        // at 0. True runs the inner call again, and false goes to the rethrow.
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            // A bare throw keeps the original exception and its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call whether it returned or threw. It is skipped if
                // BeforeCall throws, because BeforeCall sits outside the try.
                this.AfterCall("ChargerTamponFichierRejet");
            }
        }
    }

    /// <summary>
    /// This is the mirror of the class above: it implements the _ForWCF contract and forwards into
    /// the plain interface held by StandardServiceStubBase.
    /// </summary>
    public class TamponFichierRejetStreamingService_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet.ITamponFichierRejetStreamingService>,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet.ITamponFichierRejetStreamingServiceDynamic_ForWCF {

        /// <summary>
        /// Uses the same hook name and retry sequence as the first adapter, so both directions
        /// report this operation under one name.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.FichierRejetStreamResponse ChargerTamponFichierRejet(Lanlavik.Compta.ComptaGenerale.Echanges.ParamChargerFichierRejet paramChargerTamponFichierRejet) {
            this.BeforeCall("ChargerTamponFichierRejet");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ChargerTamponFichierRejet(paramChargerTamponFichierRejet);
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
                this.AfterCall("ChargerTamponFichierRejet");
            }
        }
    }
}
