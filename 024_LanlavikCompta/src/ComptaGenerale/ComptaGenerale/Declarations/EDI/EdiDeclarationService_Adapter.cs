namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    
    
    /// <summary>
    /// The reverse of EdiDeclarationServiceDynamic_ForWCF_Adapter: it wraps an
    /// IEdiDeclarationService and exposes it as IEdiDeclarationServiceDynamic_ForWCF. No
    /// constructor is declared, so instances come from the implicit parameterless one.
    /// </summary>
    public class EdiDeclarationService_Adapter : StandardServiceStubBase<IEdiDeclarationService>, IEdiDeclarationServiceDynamic_ForWCF {
        public virtual Lanlavik.Data.BusinessResult<System.Guid> GenererDemandeFichierEdi(GenererFichierEdiParam parametres, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail contexte) {
            // Outside the try: if BeforeCall throws, nothing is called and AfterCall is skipped.
            this.BeforeCall("GenererDemandeFichierEdi");
            try {
                // Number of attempts that have already failed, passed to OnExceptionCall with each
                // exception. It starts at 0 for the first failure.
                int i = 0;
                // No exit condition. Only a successful return or a rethrow leaves the loop, so how
                // long retrying lasts is decided entirely by OnExceptionCall.
                for (; ; i = (i + 1)) {
                    try {
                        // The same argument objects are reused on every attempt.
                        return base.InnerInterface.GenererDemandeFichierEdi(parametres, contexte);
                    }
                    catch (System.Exception exception) {
                        // Returning true starts another attempt with i one higher.
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            // Plain throw keeps the original stack trace of the failure that ended
                            // the retries.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Called exactly once per public call, after the final attempt, on both success
                // and failure.
                this.AfterCall("GenererDemandeFichierEdi");
            }
        }
        
        /// <summary>
        /// Same retry pattern. All four arguments are forwarded in signature order, nulls included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DemandeGenerationEdi> ChargerDemandeGeneration(int domaineId, System.Guid dossierId, string millesime, string liasse) {
            this.BeforeCall("ChargerDemandeGeneration");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerDemandeGeneration(domaineId, dossierId, millesime, liasse);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDemandeGeneration");
            }
        }
        
        /// <summary>
        /// Same retry pattern. The returned state is not checked here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations.EtatGenerationEDI> DemanderEtatGenerationEdi(DemandeGenerationEdi demandeGenerationEdi) {
            this.BeforeCall("DemanderEtatGenerationEdi");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.DemanderEtatGenerationEdi(demandeGenerationEdi);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DemanderEtatGenerationEdi");
            }
        }
        
        /// <summary>
        /// Same retry pattern. demandeGenerationId and rapportTraitementId are passed through
        /// untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AnnulerDemandeFichierEdi(int domaineId, System.Guid dossierId, int demandeGenerationId, System.Guid rapportTraitementId) {
            this.BeforeCall("AnnulerDemandeFichierEdi");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.AnnulerDemandeFichierEdi(domaineId, dossierId, demandeGenerationId, rapportTraitementId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AnnulerDemandeFichierEdi");
            }
        }
        
        /// <summary>
        /// Same retry pattern as the other methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerDemandeGeneration(DemandeGenerationEdi demandeGenerationEdi) {
            this.BeforeCall("EnregistrerDemandeGeneration");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.EnregistrerDemandeGeneration(demandeGenerationEdi);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerDemandeGeneration");
            }
        }
        
        /// <summary>
        /// Same retry pattern. The file content comes back as the inner call's string result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirFichierEdi(DemandeGenerationEdi demandeGenerationEdi, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail contexte) {
            this.BeforeCall("ObtenirFichierEdi");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ObtenirFichierEdi(demandeGenerationEdi, contexte);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirFichierEdi");
            }
        }
    }
}
