/*
 * Makes the `IParamSaisieAssisteeService` contract callable on top of an
 * `IParamSaisieAssisteeServiceDynamic_ForWCF` object, which is reached through `InnerInterface` of
 * `ServiceProxyBase`. `ParamSaisieAssisteeService_Adapter` does the opposite wrapping. Each of the
 * six operations follows the same steps. It calls `BeforeCall` with its operation name, then
 * forwards its arguments unchanged to the inner object. When that call throws, `OnExceptionCall`
 * decides whether to retry. Finally it calls `AfterCall` with the same name. Results and
 * `BusinessResult` values come back untouched, so this class adds only the call bracketing and the
 * retry decision.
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
    public class ParamSaisieAssisteeServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParamSaisieAssisteeServiceDynamic_ForWCF>, IParamSaisieAssisteeService {
        
        #region Initialisation

        /// <summary>
        /// The constructor keeps no state of its own and passes all four arguments unchanged to
        /// `ServiceProxyBase`. Building the inner object from the endpoint and configuration is
        /// left to the base class.
        /// </summary>
        public ParamSaisieAssisteeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
		
        #endregion

        #region Implémentation de l'interface IParamSaisieAssisteeService

        /// <summary>
        /// Méthode corps de l'opération 'ChargerListeParamSaisieAssisteeCompte'.
        /// </summary>
        public virtual BusinessResult<List<ParamSaisieAssisteeCompte>> ChargerListeParamSaisieAssisteeCompte(Nullable<System.Guid> dossierEntrepriseId, Nullable<System.Guid> dossierEtalonId, Nullable<int> domaineEtalonId, Nullable<System.Guid> dossierStandardId, Nullable<int> domaineStandardId) {
            // `BeforeCall` sits outside the try block, so if it throws, the finally block is never
            // entered and `AfterCall` is not called. The name given here must stay the same as the
            // one given to `AfterCall` below.
            this.BeforeCall("ChargerListeParamSaisieAssisteeCompte");
            // The counter holds how many retries have already been made for this call. The first
            // failure passes 0 to `OnExceptionCall`, a failure after one retry passes 1, and so
            // on. It is local, so every new call starts again at 0.
            int retryLoopCounter = 0;
            try {
                // The loop ends only in two ways: the inner call returns, or `OnExceptionCall`
                // returns false and the exception is rethrown.
                while (true) {
                    try {
                        // The nullable identifiers are passed as received, nulls included, and the
                        // inner result is returned as it is.
                        return this.InnerInterface.ChargerListeParamSaisieAssisteeCompte(dossierEntrepriseId, dossierEtalonId, domaineEtalonId, dossierStandardId, domaineStandardId);
                    }
                    catch (System.Exception exception) {
                        // A true result from `OnExceptionCall` makes the loop repeat the same call
                        // with the same arguments. A false result rethrows the caught exception
                        // with its original stack trace.
                        if (this.OnExceptionCall(exception, retryLoopCounter)) retryLoopCounter++;
                        else throw;
                    }
                }
            }
            finally {
                // This runs once per public call, after success or after the final rethrow, not
                // once per retry.
                this.AfterCall("ChargerListeParamSaisieAssisteeCompte");
            }
        }

        /// <summary>
        /// Méthode corps de l'opération 'ChargerListeParamSaisieAssisteeJournaux'.
        /// </summary>
        public virtual BusinessResult<List<ParamSaisieAssisteeJournaux>> ChargerListeParamSaisieAssisteeJournaux(Nullable<System.Guid> dossierEntrepriseId, Nullable<System.Guid> dossierEtalonId, Nullable<int> domaineEtalonId, Nullable<System.Guid> dossierStandardId, Nullable<int> domaineStandardId) {
            // Same bracketing and retry steps as the account variant, with the journal operation
            // name given to both `BeforeCall` and `AfterCall`.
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
            // On a retry, the same `dossierId` and the same three list objects (added, modified,
            // deleted) are passed again.
            this.BeforeCall("EnregistrerListeParamSaisieAssiteeCompte");
            int retryLoopCounter = 0;
            try {
                while (true) {
                    try {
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
            // Journal counterpart of the account save. Each retry sends the same `dossierId` and
            // the same three lists, and any exception `OnExceptionCall` refuses is rethrown to the
            // caller.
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
            // Same load pattern, returning a list of `AgregatParamCompte` from the inner object
            // with the same five optional identifiers.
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
            // Journal aggregate load. Like the other methods, a failure it declines to retry
            // reaches the caller after `AfterCall` has run.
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
