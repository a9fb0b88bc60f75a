/*
 * Service-side stub doing the reverse mapping of the adapter above. It exposes
 * ILienCompteCompteBancaireServiceDynamic_ForWCF and forwards each call to an
 * ILienCompteCompteBancaireService held as InnerInterface by StandardServiceStubBase. Arguments
 * and results cross unchanged, so the two contracts must keep identical signatures. Each method
 * brackets its inner call with BeforeCall and AfterCall, and lets OnExceptionCall decide after
 * each failure whether to call the inner service again.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires {
    
    /// <summary>
    /// No constructor is declared, so the compiler supplies a parameterless one, and how
    /// InnerInterface gets its value is left to StandardServiceStubBase.
    /// </summary>
    public class LienCompteCompteBancaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ILienCompteCompteBancaireService>, ILienCompteCompteBancaireServiceDynamic_ForWCF {
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            // The name given to BeforeCall and AfterCall is a literal equal to the method name.
            // Keep both in step when renaming.
            this.BeforeCall("ObtenirListeLienCompteCompteBancaire");
            try {
                System.Int32 retryCount = 0;
                // The loop exits only by returning a result or by rethrowing. A retry repeats the
                // inner call with the same parametres reference.
                while (true) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> result = base.InnerInterface.ObtenirListeLienCompteCompteBancaire(parametres);
                        return result;
                    }
                    catch (System.Exception e) {
                        // retryCount is passed before it is incremented, so the first failure is
                        // judged with 0 and a second one, after a granted retry, with 1.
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
                this.AfterCall("ObtenirListeLienCompteCompteBancaire");
            }
        }
        
        /// <summary>
        /// Identical path to the method above; only the inner member called and the name reported
        /// to BeforeCall and AfterCall differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaireSansExercice(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirListeLienCompteCompteBancaireSansExercice");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>> result = base.InnerInterface.ObtenirListeLienCompteCompteBancaireSansExercice(parametres);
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
        
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirCompteIdPremierLienCompteCompteBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireParam parametres) {
            this.BeforeCall("ObtenirCompteIdPremierLienCompteCompteBancaire");
            try {
                System.Int32 retryCount = 0;
                while (true) {
                    try {
                        // The nullable Guid from the inner service is returned untouched, whether
                        // or not it holds a value.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> result = base.InnerInterface.ObtenirCompteIdPremierLienCompteCompteBancaire(parametres);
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
