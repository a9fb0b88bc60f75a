/*
 * Forwards every operation of ITableCorrespondanceDossierService to a remote contract reached
 * through the InnerInterface of ServiceProxyBase, and passes arguments and results through
 * unchanged. Each method has the same shape. It calls BeforeCall with the operation name, then
 * runs a loop that invokes the inner method; on any exception it asks OnExceptionCall whether to
 * try again. AfterCall runs in a finally block. The adapter keeps no state of its own: the
 * endpoint name, configuration file, client context and service provider given to the constructor
 * go to the base class. This class imposes no order among its operations.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables {
    /// <summary>
    /// Derives from ServiceProxyBase typed with the ForWCF contract and implements
    /// ITableCorrespondanceDossierService, so code written against the service interface can be
    /// handed this remote adapter. Every public method is virtual, which lets a subclass replace
    /// the handling of one operation and inherit the rest.
    /// </summary>
    public class TableCorrespondanceDossierServiceDynamic_ForWCF_Adapter :
                ServiceProxyBase<ITableCorrespondanceDossierServiceDynamic_ForWCF>, ITableCorrespondanceDossierService {
        
                /// <summary>
                /// Does nothing beyond handing all four arguments to the base constructor
                /// unchanged; no argument, empty or null, is checked here.
                /// </summary>
                public TableCorrespondanceDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                        base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
                }
        
        /// <summary>
        /// Sends the dossier and the table type to the inner AjouterListeTableCorrespondance and
        /// returns its BusinessResult. Besides ImporterTableCorrespondance, this is the only method
        /// here that takes the TypeTableCorrespondance enum.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance) {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call. The name string must stay identical to the one given to AfterCall below so
            // that the pair matches.
            this.BeforeCall("AjouterListeTableCorrespondance");
            // i_ counts failed attempts and is handed to OnExceptionCall: the first failure
            // reports 0, the second 1, and so on. It is declared outside the loop so that its
            // value survives across iterations.
            int i_;
            // ret_ is assigned only by a successful attempt. The return below compiles because the
            // loop can be left only through the break after that assignment or through a rethrow.
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     // Repeats until an attempt succeeds or OnExceptionCall declines another try.
                     // Any cap on the number of attempts is decided inside OnExceptionCall, not
                     // here.
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.AjouterListeTableCorrespondance(interfaceDossier, typeTableCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            // Example: if the first two attempts throw and OnExceptionCall returns
                            // true for both, it is called with 0 and then 1. The third attempt's
                            // result is returned, and AfterCall runs once.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                // A bare throw rethrows the caught exception with its original
                                // stack trace, so the caller sees the inner failure as it was
                                // raised.
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Runs exactly once per public call, after all attempts, whether the call returned
                // or threw. It never runs between attempts.
                this.AfterCall("AjouterListeTableCorrespondance");
            }
            // The inner result is returned as is: this adapter neither inspects nor wraps the
            // BusinessResult.
            return ret_;
        }
        
        /// <summary>
        /// Forwards the account save parameters, typed as EnregistrerCorrespondanceParam of
        /// CorrespondanceDossierCompte, to the inner method of the same name. It uses the same
        /// retry loop and BeforeCall/AfterCall bracketing as the other operations.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte> enregistrerCorrespondanceParam) {
            this.BeforeCall("EnregistrerListeCorrespondanceCompte");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The same parameter reference is passed on every attempt; nothing is
                            // copied or rebuilt between retries.
                            ret_ = this.InnerInterface.EnregistrerListeCorrespondanceCompte(enregistrerCorrespondanceParam);
                            break;
                        }
                        catch (System.Exception e_) {
                            // The catch takes System.Exception, so every exception type reaches
                            // OnExceptionCall, and it alone decides which ones earn another
                            // attempt.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // If AfterCall itself throws while an exception from the loop is propagating, the
                // AfterCall exception replaces it, as C# does for any exception thrown from a
                // finally block.
                this.AfterCall("EnregistrerListeCorrespondanceCompte");
            }
            return ret_;
        }
        
        /// <summary>
        /// Same forwarding pattern, with the generic parameter closed over
        /// CorrespondanceDossierCompteAuxiliaire; the result type is the non-generic
        /// BusinessResult, like the other Enregistrer methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceCompteAuxiliaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire> enregistrerCorrespondanceParam) {
            this.BeforeCall("EnregistrerListeCorrespondanceCompteAuxiliaire");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // A successful return is followed at once by break, which is the only
                            // normal exit from the while(true).
                            ret_ = this.InnerInterface.EnregistrerListeCorrespondanceCompteAuxiliaire(enregistrerCorrespondanceParam);
                            break;
                        }
                        catch (System.Exception e_) {
                            // When OnExceptionCall returns true, the counter is raised before
                            // continue restarts the loop, so the next failure is reported with a
                            // count one higher.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // This name string and the one in BeforeCall are plain literals; renaming the
                // method does not update them, so both must be edited together.
                this.AfterCall("EnregistrerListeCorrespondanceCompteAuxiliaire");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards journal correspondence save parameters, typed as EnregistrerCorrespondanceParam
        /// of CorrespondanceDossierJournal, and returns the inner BusinessResult unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceJournal(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal> enregistrerCorrespondanceParam) {
            // Called before the try, and therefore only once even if several attempts follow.
            this.BeforeCall("EnregistrerListeCorrespondanceJournal");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Each pass through the loop is a complete new call on InnerInterface
                            // with the same argument.
                            ret_ = this.InnerInterface.EnregistrerListeCorrespondanceJournal(enregistrerCorrespondanceParam);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                // Reached only when OnExceptionCall returns false; the finally
                                // block below still runs before the exception leaves the method.
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("EnregistrerListeCorrespondanceJournal");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards activity correspondence save parameters, typed as
        /// EnregistrerCorrespondanceParam of CorrespondanceDossierActivite.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite> enregistrerCorrespondanceParam) {
            this.BeforeCall("EnregistrerListeCorrespondanceActivite");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Any exception thrown here, including one from a null argument
                            // rejected further in, goes through the same retry decision.
                            ret_ = this.InnerInterface.EnregistrerListeCorrespondanceActivite(enregistrerCorrespondanceParam);
                            break;
                        }
                        catch (System.Exception e_) {
                            // With OnExceptionCall returning false on the first failure, it is
                            // called once with 0, the exception is rethrown, and AfterCall still
                            // runs.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("EnregistrerListeCorrespondanceActivite");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards VAT correspondence save parameters, typed as EnregistrerCorrespondanceParam of
        /// CorrespondanceDossierTva; the operation name string uses the uppercase spelling TVA, as
        /// the method does.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva> enregistrerCorrespondanceParam) {
            this.BeforeCall("EnregistrerListeCorrespondanceTVA");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The result of a failed attempt is never kept; ret_ is written only
                            // when this call returns.
                            ret_ = this.InnerInterface.EnregistrerListeCorrespondanceTVA(enregistrerCorrespondanceParam);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Paired with the BeforeCall above under the same literal, so the two calls cover
                // the whole operation, retries included.
                this.AfterCall("EnregistrerListeCorrespondanceTVA");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards payment mode correspondence save parameters, typed as
        /// EnregistrerCorrespondanceParam of CorrespondanceDossierModeReglement, and returns the
        /// inner BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceModeReglement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement> enregistrerCorrespondanceParam) {
            this.BeforeCall("EnregistrerListeCorrespondanceModeReglement");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The argument goes through unchanged.
                            ret_ = this.InnerInterface.EnregistrerListeCorrespondanceModeReglement(enregistrerCorrespondanceParam);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                // The rethrow keeps the caught exception's type, so a caller can
                                // still catch the specific type raised by the inner call.
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("EnregistrerListeCorrespondanceModeReglement");
            }
            return ret_;
        }
        
        /// <summary>
        /// Takes a ParamCollaboratif and returns the inner BusinessResult wrapping a List of
        /// CorrespondanceDossierCompte. The list is whatever the inner call produced; it is not
        /// copied, filtered or checked for null or emptiness here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ChargerListeCorrDossierCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrDossierCompte");
            int i_;
            // The result type repeats the full generic signature of the interface member, so a
            // change to the element type must be made here and in the method signature together.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // A read is retried under the same rule as a write; OnExceptionCall
                            // does not learn which kind of operation failed, only the exception
                            // and the attempt count.
                            ret_ = this.InnerInterface.ChargerListeCorrDossierCompte(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Runs after the last attempt, so any timing or bookkeeping done across BeforeCall
                // and AfterCall covers all retries of this read.
                this.AfterCall("ChargerListeCorrDossierCompte");
            }
            return ret_;
        }
        
        /// <summary>
        /// Loads the auxiliary account correspondences as a BusinessResult of a List of
        /// CorrespondanceDossierCompteAuxiliaire, and passes the ParamCollaboratif through
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrDossierCompteAuxilaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            // The literal follows the method's own spelling,
            // ChargerListeCorrDossierCompteAuxilaire; it must be kept identical here, in AfterCall
            // and in the inner contract member called below.
            this.BeforeCall("ChargerListeCorrDossierCompteAuxilaire");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Calls the inner member with the same spelling; renaming either side
                            // alone breaks the build.
                            ret_ = this.InnerInterface.ChargerListeCorrDossierCompteAuxilaire(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrDossierCompteAuxilaire");
            }
            return ret_;
        }
        
        /// <summary>
        /// Loads activity correspondences as a BusinessResult of a List of
        /// CorrespondanceDossierActivite; the method name uses the plural Activites.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ChargerListeCorrDossierActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrDossierActivites");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Only a returning call ends the loop normally; a call that returns a
                            // result carrying a failure state is not retried, since only
                            // exceptions trigger OnExceptionCall.
                            ret_ = this.InnerInterface.ChargerListeCorrDossierActivites(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrDossierActivites");
            }
            return ret_;
        }
        
        /// <summary>
        /// Loads journal correspondences as a BusinessResult of a List of
        /// CorrespondanceDossierJournal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ChargerListeCorrDossierJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrDossierJournaux");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // If the inner call returns null instead of a result object, null is
                            // returned to the caller as well; nothing here substitutes a value.
                            ret_ = this.InnerInterface.ChargerListeCorrDossierJournaux(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrDossierJournaux");
            }
            return ret_;
        }
        
        /// <summary>
        /// Loads VAT correspondences as a BusinessResult of a List of CorrespondanceDossierTva;
        /// here the name uses the mixed-case Tva.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ChargerListeCorrDossierTva(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrDossierTva");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Forwards the parameter unchanged to the inner member of the same
                            // name.
                            ret_ = this.InnerInterface.ChargerListeCorrDossierTva(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrDossierTva");
            }
            return ret_;
        }
        
        /// <summary>
        /// Loads payment mode correspondences as a BusinessResult of a List of
        /// CorrespondanceDossierModeReglement, under the shortened name
        /// ChargerListeCorrDossierModeReglt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>> ChargerListeCorrDossierModeReglt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrDossierModeReglt");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The operation name given to BeforeCall and AfterCall uses the same
                            // shortened spelling as this call.
                            ret_ = this.InnerInterface.ChargerListeCorrDossierModeReglt(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrDossierModeReglt");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards a ParamCollaboratif, here named paramCorrespondance, to the inner
        /// FusionerTableCorrespondanceCompte and returns its BusinessResult with a List of
        /// CorrespondanceDossierCompte.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> FusionerTableCorrespondanceCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance) {
            this.BeforeCall("FusionerTableCorrespondanceCompte");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The parameter's different name changes nothing in the forwarding,
                            // since the type is the same ParamCollaboratif used by the Charger
                            // methods.
                            ret_ = this.InnerInterface.FusionerTableCorrespondanceCompte(paramCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Runs even when the loop exits through the rethrow, so a failed call is still
                // closed with AfterCall.
                this.AfterCall("FusionerTableCorrespondanceCompte");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards paramCorrespondance to FusionerTableCorrespondanceComptesAuxiliaires and
        /// returns the inner BusinessResult with a List of CorrespondanceDossierCompteAuxiliaire.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> FusionerTableCorrespondanceComptesAuxiliaires(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance) {
            this.BeforeCall("FusionerTableCorrespondanceComptesAuxiliaires");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // This name uses the plural ComptesAuxiliaires, unlike the singular
                            // Enregistrer and Charger members for the same element type.
                            ret_ = this.InnerInterface.FusionerTableCorrespondanceComptesAuxiliaires(paramCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("FusionerTableCorrespondanceComptesAuxiliaires");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards paramCorrespondance to FusionerTableCorrespondanceActivite and returns a
        /// BusinessResult with a List of CorrespondanceDossierActivite.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> FusionerTableCorrespondanceActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance) {
            this.BeforeCall("FusionerTableCorrespondanceActivite");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.FusionerTableCorrespondanceActivite(paramCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            // The counter passed here starts at 0 for each public call; nothing
                            // carries over between separate calls to this method.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("FusionerTableCorrespondanceActivite");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards paramCorrespondance to FusionerTableCorrespondanceJournaux and returns a
        /// BusinessResult with a List of CorrespondanceDossierJournal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> FusionerTableCorrespondanceJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance) {
            this.BeforeCall("FusionerTableCorrespondanceJournaux");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // ret_ holds the value from the one attempt that did not throw;
                            // earlier failures leave no partial value behind.
                            ret_ = this.InnerInterface.FusionerTableCorrespondanceJournaux(paramCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("FusionerTableCorrespondanceJournaux");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards paramCorrespondance to FusionerTableCorrespondanceTVA and returns a
        /// BusinessResult with a List of CorrespondanceDossierTva.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> FusionerTableCorrespondanceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance) {
            this.BeforeCall("FusionerTableCorrespondanceTVA");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.FusionerTableCorrespondanceTVA(paramCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                // Once OnExceptionCall says no, the exception leaves immediately
                                // with no further attempt, and the counter keeps its last value
                                // only for the duration of this call.
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("FusionerTableCorrespondanceTVA");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards a ParamCollaboratif to the inner DesactiverSurchargeCompte and returns the
        /// BusinessResult with a List of CorrespondanceDossierCompte that it produces.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> DesactiverSurchargeCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("DesactiverSurchargeCompte");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The call is made on each attempt with the same argument, so a retry
                            // repeats exactly the request that failed.
                            ret_ = this.InnerInterface.DesactiverSurchargeCompte(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("DesactiverSurchargeCompte");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to DesactiverSurchargeComptesAuxiliaires and returns a BusinessResult with a
        /// List of CorrespondanceDossierCompteAuxiliaire.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> DesactiverSurchargeComptesAuxiliaires(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("DesactiverSurchargeComptesAuxiliaires");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.DesactiverSurchargeComptesAuxiliaires(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            // OnExceptionCall is given the exception before any counting, so at
                            // the first failure it sees count 0.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("DesactiverSurchargeComptesAuxiliaires");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to DesactiverSurchargeActivite and returns a BusinessResult with a List of
        /// CorrespondanceDossierActivite.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> DesactiverSurchargeActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("DesactiverSurchargeActivite");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.DesactiverSurchargeActivite(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Runs after the loop ends, on success or on rethrow alike.
                this.AfterCall("DesactiverSurchargeActivite");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to DesactiverSurchargeJournaux and returns a BusinessResult with a List of
        /// CorrespondanceDossierJournal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> DesactiverSurchargeJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("DesactiverSurchargeJournaux");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The only statement that reaches the inner contract; everything
                            // around it is bracketing and retry control.
                            ret_ = this.InnerInterface.DesactiverSurchargeJournaux(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("DesactiverSurchargeJournaux");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to DesactiverSurchargeTVA and returns a BusinessResult with a List of
        /// CorrespondanceDossierTva.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> DesactiverSurchargeTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("DesactiverSurchargeTVA");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.DesactiverSurchargeTVA(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                // The count goes up only after OnExceptionCall has agreed to
                                // retry, so the value it receives always equals the number of
                                // earlier failures in this call.
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("DesactiverSurchargeTVA");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards a ParamCollaboratif to ChargerListeCorrespondanceInterfaceCpt and returns a
        /// BusinessResult with a List of CorrespondanceDossierCompte. It is a separate inner
        /// operation from ChargerListeCorrDossierCompte, though both return the same element type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ChargerListeCorrespondanceInterfaceCpt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceCpt");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Forwards the argument unchanged; whatever it selects on the other
                            // side is not interpreted here.
                            ret_ = this.InnerInterface.ChargerListeCorrespondanceInterfaceCpt(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrespondanceInterfaceCpt");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to ChargerListeCorrespondanceInterfaceCptAuxiliaire and returns a
        /// BusinessResult with a List of CorrespondanceDossierCompteAuxiliaire.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrespondanceInterfaceCptAuxiliaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceCptAuxiliaire");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.ChargerListeCorrespondanceInterfaceCptAuxiliaire(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Paired with the BeforeCall literal above; both use the spelling CptAuxiliaire.
                this.AfterCall("ChargerListeCorrespondanceInterfaceCptAuxiliaire");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to ChargerListeCorrespondanceInterfaceActivites and returns a BusinessResult
        /// with a List of CorrespondanceDossierActivite.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ChargerListeCorrespondanceInterfaceActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceActivites");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // Exceptions from here go to the same OnExceptionCall used by every
                            // other operation, so a change to its retry rule affects all of them.
                            ret_ = this.InnerInterface.ChargerListeCorrespondanceInterfaceActivites(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrespondanceInterfaceActivites");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to ChargerListeCorrespondanceInterfaceJournaux and returns a BusinessResult
        /// with a List of CorrespondanceDossierJournal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ChargerListeCorrespondanceInterfaceJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceJournaux");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.ChargerListeCorrespondanceInterfaceJournaux(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                // The rethrow sits inside the catch, so it propagates out through
                                // the outer try and triggers the finally block below.
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrespondanceInterfaceJournaux");
            }
            return ret_;
        }
        
        /// <summary>
        /// Forwards to ChargerListeCorrespondanceInterfaceTVA and returns a BusinessResult with a
        /// List of CorrespondanceDossierTva.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ChargerListeCorrespondanceInterfaceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceTVA");
            int i_;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            ret_ = this.InnerInterface.ChargerListeCorrespondanceInterfaceTVA(paramCollaboratif);
                            break;
                        }
                        catch (System.Exception e_) {
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                this.AfterCall("ChargerListeCorrespondanceInterfaceTVA");
            }
            // Returned only after AfterCall has completed in the finally block.
            return ret_;
        }
        
        /// <summary>
        /// Takes two ParamCollaboratif values, destination first and origin second, plus the table
        /// type, and returns the inner BusinessResult. Both parameters share one type, so swapping
        /// them at a call site compiles without complaint and sends the roles reversed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ImporterTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif destEnregistrerCorrespondanceParam, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif origEnregistrerCorrespondanceParam, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeCorrespondance) {
            this.BeforeCall("ImporterTableCorrespondance");
            int i_;
            Lanlavik.Data.BusinessResult ret_;
            try {
                     i_ = 0;
                     while(true) {
                        try {
                            // The three arguments are passed in the same order as received,
                            // destination before origin, on every attempt.
                            ret_ = this.InnerInterface.ImporterTableCorrespondance(destEnregistrerCorrespondanceParam, origEnregistrerCorrespondanceParam, typeCorrespondance);
                            break;
                        }
                        catch (System.Exception e_) {
                            // Example: if one attempt fails and OnExceptionCall returns true with
                            // count 0, the import is sent again once. The second attempt's result
                            // is returned if that attempt succeeds.
                            if (this.OnExceptionCall(e_, i_)) {
                                i_++;
                                continue;
                            }
                            else {
                                throw;
                            }
                        }
                    }
            }
            finally {
                // Closes the bracket for the import, after the final attempt, whether it ended in
                // a result or an exception.
                this.AfterCall("ImporterTableCorrespondance");
            }
            return ret_;
        }
    }
}
