/*
 * Forwards every account-contract operation to an inner implementation of ICompteContratService
 * and wraps each forwarded call in the same frame. The frame calls BeforeCall with the method
 * name, then retries the inner call for as long as OnExceptionCall allows, then calls AfterCall
 * with the same name in a finally block. The only state the methods share is what the base class
 * provides: InnerInterface and the three hooks. Arguments, out values and return values pass
 * through unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale.Contrat;
    
    
    /// <summary>
    /// Takes InnerInterface and the BeforeCall, OnExceptionCall and AfterCall hooks from
    /// StandardServiceStubBase over ICompteContratService. Every public method has the same shape,
    /// so a change to the retry or hook order has to be repeated in each one.
    /// </summary>
    public class CompteContratService_Adapter : StandardServiceStubBase<ICompteContratService>, ICompteContratServiceDynamic_ForWCF {
        
        /// <summary>
        /// Returns whatever the inner implementation returns, along with its comptesSupprimes flag
        /// and business result. The retry loop only ends by returning a value or by rethrowing.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool comptesSupprimes, out Lanlavik.Data.BusinessResult businessResult) {
            // BeforeCall runs once per public call, before the try, so it is not repeated on
            // retries. If it throws, the finally below never runs and AfterCall is skipped.
            this.BeforeCall("ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier");
            try {
                // nbTries counts the failed attempts before the current one. For example, if the
                // call fails twice and then succeeds, OnExceptionCall receives 0 and then 1, and
                // the third attempt returns. The loop sets no limit of its own; the stopping
                // decision belongs to OnExceptionCall.
                int nbTries = 0;
                for (;;) {
                    try {
                        // The inner call assigns both out parameters on every attempt, so a
                        // successful retry overwrites anything left by an attempt that failed.
                        System.Collections.Generic.List<CompteContrat> returnValue = InnerInterface.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(criteresEtendue, dossierId, typeDossier, out comptesSupprimes, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall receives the exception and the current try count. A true
                        // result loops back and calls the inner implementation again with the same
                        // arguments.
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact, rather than wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs exactly once per public call, whether it returned or threw,
                // however many retries happened.
                this.AfterCall("ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier");
            }
        }
        
        /// <summary>
        /// Uses the same frame as above. domaineIdEtalon may be null, and all arguments go to the
        /// inner implementation untouched.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratComplet(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, System.Nullable<int> domaineIdEtalon, System.Guid idEtalonEmpruntContrat, string typeDossierCode, int tailleCompte, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContratComplet");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        System.Collections.Generic.List<CompteContrat> returnValue = InnerInterface.ChargerListeCompteContratComplet(criteresEtendue, dossierId, domaineIdEtalon, idEtalonEmpruntContrat, typeDossierCode, tailleCompte, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteContratComplet");
            }
        }
        
        /// <summary>
        /// Uses the same frame, but three radical lists are returned through out parameters
        /// alongside the business result. All of them are assigned by the inner call.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratCompletAvecRetourRadicaux(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idTiersEntreprise, System.Nullable<int> domaineIdEtalon, System.Guid idEtalon, string typeDossierCode, int tailleCompte, out System.Collections.Generic.List<RadicalContrat> listeRadicalDossier, out System.Collections.Generic.List<RadicalContratEtalon> listeRadicalEtalon, out System.Collections.Generic.List<RadicalContratStandard> listeRadicalStandard, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContratCompletAvecRetourRadicaux");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        System.Collections.Generic.List<CompteContrat> returnValue = InnerInterface.ChargerListeCompteContratCompletAvecRetourRadicaux(criteresEtendue, idTiersEntreprise, domaineIdEtalon, idEtalon, typeDossierCode, tailleCompte, out listeRadicalDossier, out listeRadicalEtalon, out listeRadicalStandard, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteContratCompletAvecRetourRadicaux");
            }
        }
        
        /// <summary>
        /// Uses the same frame: criteria plus dossier id in, list and business result out.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        System.Collections.Generic.List<CompteContrat> returnValue = InnerInterface.ChargerListeCompteContrat(criteresEtendue, dossierId, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteContrat");
            }
        }
        
        /// <summary>
        /// Uses the same frame, returning a single CompteContrat for an id within a dossier.
        /// </summary>
        public virtual CompteContrat ChargerCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        CompteContrat returnValue = InnerInterface.ChargerCompteContrat(criteresEtendue, idCompteContrat, dossierId, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCompteContrat");
            }
        }
        
        /// <summary>
        /// Uses the same frame; the list of ids is handed to the inner implementation as the same
        /// reference the caller passed.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeComptesContrats(EnumCriteresEtendueCompteContrat criteresEtendue, System.Collections.Generic.List<System.Guid> listeIdComptesContrats, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeComptesContrats");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        System.Collections.Generic.List<CompteContrat> returnValue = InnerInterface.ChargerListeComptesContrats(criteresEtendue, listeIdComptesContrats, dossierId, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeComptesContrats");
            }
        }
        
        /// <summary>
        /// Uses the same frame; the saved CompteContrat comes back as the return value from the
        /// inner implementation.
        /// </summary>
        public virtual CompteContrat EnregistrerCompteContrat(CompteContrat compteContrat, EnumCriteresEtendueCompteContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("EnregistrerCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        CompteContrat returnValue = InnerInterface.EnregistrerCompteContrat(compteContrat, criteresEtendue, out businessResult);
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerCompteContrat");
            }
        }
        
        /// <summary>
        /// For a void method, a successful attempt leaves the loop with a plain return, and the
        /// finally still calls AfterCall.
        /// </summary>
        public virtual void SupprimerCompteContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("SupprimerCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        InnerInterface.SupprimerCompteContrat(idCompteContrat, dossierId, out businessResult);
                        return;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerCompteContrat");
            }
        }
    }
}
