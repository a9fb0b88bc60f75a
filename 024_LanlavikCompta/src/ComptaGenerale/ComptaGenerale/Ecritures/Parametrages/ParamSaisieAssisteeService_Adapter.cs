/*
 * Makes an `IParamSaisieAssisteeService` implementation callable through the
 * `IParamSaisieAssisteeServiceDynamic_ForWCF` interface. This is the mirror of
 * `ParamSaisieAssisteeServiceDynamic_ForWCF_Adapter`, which wraps the `_ForWCF` interface behind
 * `IParamSaisieAssisteeService`. The class declares no constructor or fields; the wrapped service
 * is reached through `InnerInterface` of `StandardServiceStubBase`. Each of the six operations
 * runs `BeforeCall` with its operation name, forwards its arguments unchanged, retries while
 * `OnExceptionCall` returns true, and calls `AfterCall` in a finally block. Results from the inner
 * service are returned without change.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    /// <summary>
    /// Adaptor de service pour le type 'ParamSaisieAssisteeService'.
    /// </summary>
    public class ParamSaisieAssisteeService_Adapter : StandardServiceStubBase<IParamSaisieAssisteeService>, IParamSaisieAssisteeServiceDynamic_ForWCF {
        
        #region Implémentation de l'interface IParamSaisieAssisteeServiceDynamic_ForWCF

        /// <summary>
        /// Méthode corps de l'opération 'ChargerListeParamSaisieAssisteeCompte'.
        /// </summary>
        public virtual BusinessResult<List<ParamSaisieAssisteeCompte>> ChargerListeParamSaisieAssisteeCompte(Nullable<System.Guid> dossierEntrepriseId, Nullable<System.Guid> dossierEtalonId, Nullable<int> domaineEtalonId, Nullable<System.Guid> dossierStandardId, Nullable<int> domaineStandardId) {
            // `BeforeCall` runs before the try block, so an exception from it skips `AfterCall`.
            // The operation name string must match the one passed to `AfterCall` for this method.
            this.BeforeCall("ChargerListeParamSaisieAssisteeCompte");
            // This counts the retries already made. The first failure reports 0, the second
            // reports 1, and the count restarts at 0 for each new call.
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
                        // Arguments, including null identifiers, reach the wrapped service as
                        // received, and its `BusinessResult` is returned directly.
                        return this.InnerInterface.ChargerListeParamSaisieAssisteeCompte(dossierEntrepriseId, dossierEtalonId, domaineEtalonId, dossierStandardId, domaineStandardId);
                    }
                    catch (System.Exception exception) {
                        // When `OnExceptionCall` returns true, the same call is made again with
                        // the same arguments. When it returns false, `throw;` rethrows the
                        // original exception with its stack trace intact.
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                // Runs exactly once per public call, whether it ends by returning or by
                // rethrowing, however many retries happened.
                this.AfterCall("ChargerListeParamSaisieAssisteeCompte");
            }
        }

        /// <summary>
        /// Méthode corps de l'opération 'ChargerListeParamSaisieAssisteeJournaux'.
        /// </summary>
        public virtual BusinessResult<List<ParamSaisieAssisteeJournaux>> ChargerListeParamSaisieAssisteeJournaux(Nullable<System.Guid> dossierEntrepriseId, Nullable<System.Guid> dossierEtalonId, Nullable<int> domaineEtalonId, Nullable<System.Guid> dossierStandardId, Nullable<int> domaineStandardId) {
            // Identical steps to the account load, using the journal operation name for
            // `BeforeCall`, `AfterCall` and the forwarded call.
            this.BeforeCall("ChargerListeParamSaisieAssisteeJournaux");
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.ChargerListeParamSaisieAssisteeJournaux(dossierEntrepriseId, dossierEtalonId, domaineEtalonId, dossierStandardId, domaineStandardId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeParamSaisieAssisteeJournaux");
            }
        }

        /// <summary>
        /// Méthode corps de l'opération 'EnregistrerListeParamSaisieAssiteeCompte'.
        /// </summary>
        public virtual BusinessResult EnregistrerListeParamSaisieAssiteeCompte(System.Guid dossierId, List<ParamSaisieAssisteeCompte> ListeEntiteAjoute, List<ParamSaisieAssisteeCompte> ListeEntiteModifie, List<ParamSaisieAssisteeCompte> ListeEntiteSupprime) {
            // The added, modified and deleted lists are handed to the wrapped service as the same
            // objects, and a retry passes those same objects again.
            this.BeforeCall("EnregistrerListeParamSaisieAssiteeCompte");
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
                        // Only a normal return from the wrapped service leaves the loop without an
                        // exception.
                        return this.InnerInterface.EnregistrerListeParamSaisieAssiteeCompte(dossierId, ListeEntiteAjoute, ListeEntiteModifie, ListeEntiteSupprime);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeParamSaisieAssiteeCompte");
            }
        }

        /// <summary>
        /// Méthode corps de l'opération 'EnregistrerListeParamSaisieAssiteeJournaux'.
        /// </summary>
        public virtual BusinessResult EnregistrerListeParamSaisieAssiteeJournaux(System.Guid dossierId, List<ParamSaisieAssisteeJournaux> ListeEntiteAjoute, List<ParamSaisieAssisteeJournaux> ListeEntiteModifie, List<ParamSaisieAssisteeJournaux> ListeEntiteSupprime) {
            // Journal counterpart of the account save. A retry repeats the call with the same
            // `dossierId` and the same three lists.
            this.BeforeCall("EnregistrerListeParamSaisieAssiteeJournaux");
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeParamSaisieAssiteeJournaux(dossierId, ListeEntiteAjoute, ListeEntiteModifie, ListeEntiteSupprime);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeParamSaisieAssiteeJournaux");
            }
        }

        /// <summary>
        /// Méthode corps de l'opération 'ChargerListeAgregatParamCompte'.
        /// </summary>
        public virtual BusinessResult<List<AgregatParamCompte>> ChargerListeAgregatParamCompte(Nullable<System.Guid> dossierEntrepriseId, Nullable<System.Guid> dossierEtalonId, Nullable<int> domaineEtalonId, Nullable<System.Guid> dossierStandardId, Nullable<int> domaineStandardId) {
            // Forwards the aggregate account load with the five optional identifiers unchanged,
            // under the same retry and bracketing steps.
            this.BeforeCall("ChargerListeAgregatParamCompte");
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.ChargerListeAgregatParamCompte(dossierEntrepriseId, dossierEtalonId, domaineEtalonId, dossierStandardId, domaineStandardId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeAgregatParamCompte");
            }
        }

        /// <summary>
        /// Méthode corps de l'opération 'ChargerListeAgregatParamJournaux'.
        /// </summary>
        public virtual BusinessResult<List<AgregatParamJournaux>> ChargerListeAgregatParamJournaux(Nullable<System.Guid> dossierEntrepriseId, Nullable<System.Guid> dossierEtalonId, Nullable<int> domaineEtalonId, Nullable<System.Guid> dossierStandardId, Nullable<int> domaineStandardId) {
            // Journal aggregate load. An exception that `OnExceptionCall` declines to retry leaves
            // this method only after `AfterCall` has run.
            this.BeforeCall("ChargerListeAgregatParamJournaux");
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.ChargerListeAgregatParamJournaux(dossierEntrepriseId, dossierEtalonId, domaineEtalonId, dossierStandardId, domaineStandardId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeAgregatParamJournaux");
            }
        }
        #endregion
    }
}
