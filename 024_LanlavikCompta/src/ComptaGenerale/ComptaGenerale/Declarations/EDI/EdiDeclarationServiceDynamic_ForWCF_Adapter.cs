/*
 * Exposes the IEdiDeclarationService operations by forwarding each one to an inner
 * IEdiDeclarationServiceDynamic_ForWCF, held by ServiceProxyBase, whose methods have the same
 * signatures. Every method has one shape. It calls BeforeCall with the operation name, then loops
 * calling InnerInterface, asking OnExceptionCall whether to try again when that call throws. It
 * calls AfterCall in a finally block. Results come back unchanged, so the inner service's
 * BusinessResult reaches the caller as is.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    
    
    public class EdiDeclarationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEdiDeclarationServiceDynamic_ForWCF>, IEdiDeclarationService, IServiceBase {
        /// <summary>
        /// All four arguments go straight to the ServiceProxyBase constructor; this class keeps no
        /// state of its own.
        /// </summary>
        public EdiDeclarationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Passes the parameters and work context to the inner service and returns its Guid result;
        /// the retry pattern below is the same in all six operations of this class.
        /// </summary>
        public virtual BusinessResult<System.Guid> GenererDemandeFichierEdi(GenererFichierEdiParam parametres, ContexteTravail contexte) {
            // Runs once per public call, before the first attempt, not once per retry.
            this.BeforeCall("GenererDemandeFichierEdi");
            try {
                // Counts failed attempts: 0 on the first try, 1 after one failure, and so on;
                // OnExceptionCall receives it, so it can tell a first failure from later ones.
                int i = 0;
                // The loop has no bound of its own and ends only by returning a result or by
                // rethrowing.
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.GenererDemandeFichierEdi(parametres, contexte);
                    }
                    catch (System.Exception exception) {
                        // If OnExceptionCall returns true, the same call is made again with i one
                        // higher; for example, two failures then a success means attempts at i =
                        // 0, 1 and 2, and the third result is returned.
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the original exception with its stack trace,
                            // so the caller sees the inner service's error rather than a wrapper.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs on success, on the final rethrow and after any number of retries, pairing
                // each BeforeCall with exactly one AfterCall for the same operation name.
                this.AfterCall("GenererDemandeFichierEdi");
            }
        }
        
        /// <summary>
        /// Same pattern; domaineId, dossierId and the two strings pass through unchanged, so a null
        /// millesime or liasse reaches the inner service as null.
        /// </summary>
        public virtual BusinessResult<DemandeGenerationEdi> ChargerDemandeGeneration(int domaineId, System.Guid dossierId, string millesime, string liasse) {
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
        /// Returns the inner service's EtatGenerationEDI result for the given request without
        /// reading it.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations.EtatGenerationEDI> DemanderEtatGenerationEdi(DemandeGenerationEdi demandeGenerationEdi) {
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
        /// Returns a non-generic BusinessResult; the four identifiers are forwarded in the order
        /// they are received.
        /// </summary>
        public virtual BusinessResult AnnulerDemandeFichierEdi(int domaineId, System.Guid dossierId, int demandeGenerationId, System.Guid rapportTraitementId) {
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
        
        public virtual BusinessResult EnregistrerDemandeGeneration(DemandeGenerationEdi demandeGenerationEdi) {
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
        /// The string result comes back unchanged from the inner service, under the same retry loop
        /// and hook pairing as the other operations.
        /// </summary>
        public virtual BusinessResult<string> ObtenirFichierEdi(DemandeGenerationEdi demandeGenerationEdi, ContexteTravail contexte) {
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
