/*
 * Client-side implementation of ILienCompteCompteBancaireService that turns each of its three
 * operations into a named call on a single channel, wrapped in a retry loop. Each method calls
 * BeforeCall once. It then wraps its argument in a SingleChannelCallParameter tagged with the
 * declared parameter type and hands it to CallMethod, together with the interface type and the
 * operation name as a string. The untyped reply is cast back to the method's BusinessResult. After
 * each failure OnExceptionCall decides whether to try again, and AfterCall runs once when the
 * method is left, however many attempts were made.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires {
    
    /// <summary>
    /// Every method is virtual, so a subclass can replace the call path of one operation and keep
    /// the others.
    /// </summary>
    public class ILienCompteCompteBancaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ILienCompteCompteBancaireService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// The caller, service provider and client context are only passed to the
        /// SingleChannelProxyBase constructor. The class declares no fields, so every call relies
        /// only on what the base keeps.
        /// </summary>
        public ILienCompteCompteBancaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            // BeforeCall sits outside the retry loop, so it runs once per public call even when
            // the remote call is attempted several times. Its matching AfterCall is in the finally
            // block.
            this.BeforeCall("ObtenirListeLienCompteCompteBancaire");
            try {
                // retryCount holds the number of retries already granted. The first failure is
                // reported with 0, and if OnExceptionCall allows a retry, the next failure is
                // reported with 1, and so on.
                System.Int32 retryCount = 0;
                // The loop ends only through the return below or through the rethrow, so
                // OnExceptionCall alone decides how many attempts are made.
                while (true) {
                    try {
                        // The parameter is rebuilt on every attempt. Its declared type is passed
                        // explicitly rather than read from the value, which may be null or an
                        // instance of a derived type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name is a string literal the compiler does not check, so
                        // it must be kept equal to the interface member name by hand when either
                        // is renamed.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>>)(this.CallMethod(typeof(ILienCompteCompteBancaireService), "ObtenirListeLienCompteCompteBancaire", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        // Example: fail, fail, succeed. OnExceptionCall is called with 0 and then
                        // with 1, the third attempt returns its result, and AfterCall runs once.
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // throw; rethrows the original exception with its stack trace intact.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeLienCompteCompteBancaire");
            }
        }
        
        /// <summary>
        /// Same call path as ObtenirListeLienCompteCompteBancaire, with the same parameter and
        /// result types. Only the operation name given to BeforeCall, CallMethod and AfterCall
        /// differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaireSansExercice(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirListeLienCompteCompteBancaireSansExercice");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>>)(this.CallMethod(typeof(ILienCompteCompteBancaireService), "ObtenirListeLienCompteCompteBancaireSansExercice", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeLienCompteCompteBancaireSansExercice");
            }
        }
        
        /// <summary>
        /// The result wraps a nullable Guid, so the reply can carry no identifier at all instead of
        /// a Guid value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirCompteIdPremierLienCompteCompteBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirCompteIdPremierLienCompteCompteBancaire");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast target differs from the two list methods. If the channel
                        // returns another type, the InvalidCastException is thrown inside the try
                        // and reaches OnExceptionCall like any other failure.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> result = ((Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>>)(this.CallMethod(typeof(ILienCompteCompteBancaireService), "ObtenirCompteIdPremierLienCompteCompteBancaire", parameter1)));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirCompteIdPremierLienCompteCompteBancaire");
            }
        }
    }
}
