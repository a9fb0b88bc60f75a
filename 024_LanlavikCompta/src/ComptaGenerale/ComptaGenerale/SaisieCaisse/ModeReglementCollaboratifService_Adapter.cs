/*
 * Receives calls through IModeReglementCollaboratifServiceDynamic_ForWCF and forwards each one to
 * InnerInterface, provided by StandardServiceStubBase<IModeReglementCollaboratifService>. This
 * runs in the opposite direction from the _ForWCF adapter, which implements
 * IModeReglementCollaboratifService over the _ForWCF interface. No constructor is declared, so the
 * compiler-supplied parameterless one calls the base class's parameterless constructor. Each of
 * the three methods uses the same BeforeCall, retry loop through OnExceptionCall, and AfterCall
 * sequence as the other classes.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Entities;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Defines the <see cref="ModeReglementCollaboratifService_Adapter" />
    /// </summary>
    public class ModeReglementCollaboratifService_Adapter : StandardServiceStubBase<IModeReglementCollaboratifService>, IModeReglementCollaboratifServiceDynamic_ForWCF
    {
        #region IModeReglementCollaboratifServiceDynamic_ForWCF Members

        /// <summary>
        /// The EnregistrerModeReglement
        /// </summary>
        /// <param name="listeAjout">The listeAjout <see cref="IList{ModeReglementCollaboratif}"/></param>
        /// <param name="listeModif">The listeModif <see cref="IList{ModeReglementCollaboratif}"/></param>
        /// <param name="listeSuppr">The listeSuppr <see cref="IList{ModeReglementCollaboratif}"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult EnregistrerModeReglement(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeSuppr)
        {
            // BeforeCall runs before the try, so AfterCall is skipped if it throws.
            this.BeforeCall("EnregistrerModeReglement");
            try {
                // Local failure counter passed to OnExceptionCall, starting at 0.
                int attempt = 0;
                while (true) {
                    try {
                        // The three lists go to InnerInterface by reference, in the same order
                        // they arrived.
                        BusinessResult result = ((BusinessResult)(this.InnerInterface.EnregistrerModeReglement(listeAjout, listeModif, listeSuppr)));
                        return result;
                    } catch (Exception exceptionCall) {
                        // A true answer from OnExceptionCall repeats the forwarded call with the
                        // same lists.
                        if (this.OnExceptionCall(exceptionCall, attempt)) {
                            attempt++;
                        } else {
                            // Rethrows with the original stack trace when OnExceptionCall returns
                            // false.
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once, after the last attempt.
                this.AfterCall("EnregistrerModeReglement");
            }
        }

        /// <summary>
        /// The ChargerListeModeReglement
        /// </summary>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <param name="deviseParDefaut">The deviseParDefaut <see cref="string"/></param>
        /// <returns>The <see cref="BusinessResult{IList{ModeReglementCollaboratif}}"/></returns>
        public virtual BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>> ChargerListeModeReglement(System.Guid dossierId, int domaineId, string deviseParDefaut)
        {
            // Forwards the loading call using the same bracket and retry sequence.
            this.BeforeCall("ChargerListeModeReglement");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // The generic result from InnerInterface is returned after the cast to the
                        // declared type.
                        BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>> result = ((BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>>)(this.InnerInterface.ChargerListeModeReglement(dossierId, domaineId, deviseParDefaut)));
                        return result;
                    } catch (Exception exceptionCall) {
                        if (this.OnExceptionCall(exceptionCall, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once per call, whatever the outcome.
                this.AfterCall("ChargerListeModeReglement");
            }
        }

        /// <summary>
        /// The EnregistrerTauxChange
        /// </summary>
        /// <param name="tauxChangeModeReglement">The tauxChangeModeReglement <see cref="TauxChangeModeReglement"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult EnregistrerTauxChange(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.TauxChangeModeReglement tauxChangeModeReglement)
        {
            // Single-argument forwarding, bracketed like the other two methods.
            this.BeforeCall("EnregistrerTauxChange");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // The received tauxChangeModeReglement is passed on as the same reference.
                        BusinessResult result = ((BusinessResult)(this.InnerInterface.EnregistrerTauxChange(tauxChangeModeReglement)));
                        return result;
                    } catch (Exception exceptionCall) {
                        // Each accepted failure increments attempt, and the forwarded call runs
                        // again.
                        if (this.OnExceptionCall(exceptionCall, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once per call, after success or after the final rethrow.
                this.AfterCall("EnregistrerTauxChange");
            }
        }
        #endregion
    }
}
