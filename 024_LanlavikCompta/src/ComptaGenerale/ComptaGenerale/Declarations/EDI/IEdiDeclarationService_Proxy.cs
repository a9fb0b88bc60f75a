namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    
    
    /// <summary>
    /// Implements IEdiDeclarationService by dispatching each call by interface type and method name
    /// through a SingleChannelCaller, rather than calling a typed channel. Every method shares the
    /// same retry loop and BeforeCall/AfterCall bracketing.
    /// </summary>
    public class IEdiDeclarationService_Proxy : SingleChannelProxyBase, IEdiDeclarationService, IServiceBase {
        /// <summary>
        /// The caller, service provider and client context are all handed to the base class.
        /// Nothing is stored here.
        /// </summary>
        public IEdiDeclarationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Guid> GenererDemandeFichierEdi(GenererFichierEdiParam parametres, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail contexte) {
            // Outside the try: if BeforeCall throws, no call goes out and AfterCall is not run.
            this.BeforeCall("GenererDemandeFichierEdi");
            try {
                // i is the number of attempts that have already failed when it is passed to
                // OnExceptionCall. It is 0 on the first failure.
                int i = 0;
                // No exit condition. The loop ends only by returning or rethrowing, so
                // OnExceptionCall alone bounds the number of attempts.
                for (; ; i = (i + 1)) {
                    try {
                        // Parameters are rebuilt on every attempt. Each carries its declared type
                        // beside its value, so a null argument still goes out with a type.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(parametres, typeof(GenererFichierEdiParam), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail), SingleChannelCallParameterModifier.None);
                        // The operation is named by a string the compiler does not check, so
                        // renaming the interface method also means changing it here. The cast sits
                        // inside the try: a result of another type throws InvalidCastException,
                        // which goes to OnExceptionCall like any other failure and may be retried.
                        return ((BusinessResult<System.Guid>)(this.CallMethod(typeof(IEdiDeclarationService), "GenererDemandeFichierEdi", new SingleChannelCallParameter[] { p0, p1 })));
                    }
                    catch (System.Exception exception) {
                        // True retries with i incremented; false ends the loop.
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        else {
                            // Plain throw keeps the stack trace of the last failure.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, after the final attempt, whether it returned or
                // threw.
                this.AfterCall("GenererDemandeFichierEdi");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<DemandeGenerationEdi> ChargerDemandeGeneration(int domaineId, System.Guid dossierId, string millesime, string liasse) {
            this.BeforeCall("ChargerDemandeGeneration");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // int and Guid values are boxed into the parameter. None is used because
                        // no argument here is ref or out.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(millesime, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(liasse, typeof(string), SingleChannelCallParameterModifier.None);
                        // Array order must follow the method signature. millesime and liasse are
                        // both strings, so swapping them would not be caught by type.
                        return ((BusinessResult<DemandeGenerationEdi>)(this.CallMethod(typeof(IEdiDeclarationService), "ChargerDemandeGeneration", new SingleChannelCallParameter[] { p0, p1, p2, p3 })));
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
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations.EtatGenerationEDI> DemanderEtatGenerationEdi(DemandeGenerationEdi demandeGenerationEdi) {
            this.BeforeCall("DemanderEtatGenerationEdi");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The state request takes the whole DemandeGenerationEdi as its only
                        // parameter.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(demandeGenerationEdi, typeof(DemandeGenerationEdi), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations.EtatGenerationEDI>)(this.CallMethod(typeof(IEdiDeclarationService), "DemanderEtatGenerationEdi", new SingleChannelCallParameter[] { p0 })));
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
        
        public virtual Lanlavik.Data.BusinessResult AnnulerDemandeFichierEdi(int domaineId, System.Guid dossierId, int demandeGenerationId, System.Guid rapportTraitementId) {
            this.BeforeCall("AnnulerDemandeFichierEdi");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Two ints and two Guids: swapping domaineId with demandeGenerationId, or
                        // dossierId with rapportTraitementId, would not be caught by type.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(demandeGenerationId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult, since this operation returns no
                        // value.
                        return ((BusinessResult)(this.CallMethod(typeof(IEdiDeclarationService), "AnnulerDemandeFichierEdi", new SingleChannelCallParameter[] { p0, p1, p2, p3 })));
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
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerDemandeGeneration(DemandeGenerationEdi demandeGenerationEdi) {
            this.BeforeCall("EnregistrerDemandeGeneration");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(demandeGenerationEdi, typeof(DemandeGenerationEdi), SingleChannelCallParameterModifier.None);
                        // Non-generic BusinessResult, as with AnnulerDemandeFichierEdi.
                        return ((BusinessResult)(this.CallMethod(typeof(IEdiDeclarationService), "EnregistrerDemandeGeneration", new SingleChannelCallParameter[] { p0 })));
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
        
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirFichierEdi(DemandeGenerationEdi demandeGenerationEdi, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail contexte) {
            this.BeforeCall("ObtenirFichierEdi");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(demandeGenerationEdi, typeof(DemandeGenerationEdi), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail), SingleChannelCallParameterModifier.None);
                        // The file comes back as a string. A null result casts without error and
                        // is returned as null.
                        return ((BusinessResult<string>)(this.CallMethod(typeof(IEdiDeclarationService), "ObtenirFichierEdi", new SingleChannelCallParameter[] { p0, p1 })));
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
